using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace OPC_Milestone
{
    class DataCrypter
    {
        DateTime date = DateTime.Now;

        private static byte[] keyb;
        private static byte[] ivb = { 10, 61, 25, 12, 122, 120, 80, 248, 13, 182, 196, 212, 176, 46, 23, 85 };
        private string pathXML = "";

        public void SetPath(string _pathXML)
        {
            pathXML = _pathXML;
        }

        //Calcolo la chiave da 256bit
        public byte[] LoadKey()
        {
            byte[] key = new byte[32];
            MD5 md5 = MD5.Create();
            byte[] pass1 = Encoding.ASCII.GetBytes(pathXML);
            byte[] hash1 = md5.ComputeHash(pass1);
            pass1 = Encoding.ASCII.GetBytes(date.ToString());
            byte[] hash2 = md5.ComputeHash(pass1);

            for (int i = 0; i < 32; i++)
            {
                if (i < 16)
                {
                    key[i] = hash1[i];
                }
                else
                {
                    key[i] = hash2[i - 16];
                }
            }
            return key;
        }

        //Cifratura della stringa
        public string EncryptString(string src)
        {
            keyb = LoadKey();
            byte[] results;
            byte[] encrypted;

            byte[] source = Encoding.ASCII.GetBytes(src.ToCharArray());

            MemoryStream msEncrypt = new MemoryStream();
            RijndaelManaged rijAlg = new RijndaelManaged();
            CryptoStream csEncrypt = new CryptoStream(msEncrypt, rijAlg.CreateEncryptor(keyb, ivb), CryptoStreamMode.Write);
            try
            {
                csEncrypt.Write(source, 0, source.Length);
                csEncrypt.FlushFinalBlock();
                encrypted = msEncrypt.ToArray();
                results = encrypted;
            }
            finally
            {
                msEncrypt.Close();
                csEncrypt.Close();
            }
            return Convert.ToBase64String(results);
        }

        //Decifratura della stringa
        public string DecryptString(string src)
        {
            if (src != string.Empty)
            {
                keyb = LoadKey();
                var cipher = Convert.FromBase64String(src);
                byte[] plain = new byte[cipher.Length];
                RijndaelManaged aesAlg = new RijndaelManaged();
                MemoryStream msDecrypt = new MemoryStream(cipher);
                CryptoStream csDecrypt = new CryptoStream(msDecrypt, aesAlg.CreateDecryptor(keyb, ivb), CryptoStreamMode.Read);
                try
                {
                    csDecrypt.Read(plain, 0, plain.Length);
                }
                finally
                {
                    msDecrypt.Close();
                    csDecrypt.Close();
                }

                var res = new StringBuilder();
                for (int i = 0; i < plain.Length; i++)
                {
                    res.Append((char)plain[i]);
                }
                return res.ToString();
            }
            return src;
        }
    }
}
