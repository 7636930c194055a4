/*
 * Encrypts and decrypts strings with Rijndael, deriving a fresh 256-bit key on every call from the
 * stored path and a random 16-byte salt. SetPath has to run first, and decrypting needs the same
 * path that was used to encrypt. EncryptString returns Base64 of the salt followed by the
 * ciphertext; DecryptString splits that salt off again, derives the same key and decrypts the
 * rest.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace OPC_Milestone
{
    class DataCrypter
    {
        /// <summary>
        /// Static, so all instances share it; EncryptString and DecryptString each overwrite it
        /// before using it.
        /// </summary>
        private static byte[] key;
        private static byte[] iv = { 10, 61, 25, 12, 122, 120, 80, 248, 13, 182, 196, 212, 176, 46, 23, 85 };
        private string pathXML = "";

        public void SetPath(string _pathXML)
        {
            pathXML = _pathXML;
        }

        //Calcolo la chiave da 256bit: PBKDF2 of the path with the salt that each encrypted text carries in front.
        public byte[] LoadKey(byte[] salt)
        {
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(pathXML, salt, 10000))
            {
                return kdf.GetBytes(32);
            }
        }

        //Cifratura della stringa
        public string EncryptString(string src)
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }
            key = LoadKey(salt);
            byte[] results;
            byte[] encrypted;

            byte[] source = Encoding.UTF8.GetBytes(src);

            MemoryStream msEncrypt = new MemoryStream();
            RijndaelManaged rijAlg = new RijndaelManaged();
            CryptoStream csEncrypt = new CryptoStream(msEncrypt, rijAlg.CreateEncryptor(key, iv), CryptoStreamMode.Write);
            try
            {
                csEncrypt.Write(source, 0, source.Length);
                csEncrypt.FlushFinalBlock();
                encrypted = msEncrypt.ToArray();
                // The result is 16 salt bytes and then the ciphertext. With the class defaults of
                // CBC and PKCS7 padding, a 5-byte string pads to 16 bytes, which gives 32 bytes
                // and 44 Base64 characters.
                results = salt.Concat(encrypted).ToArray();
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
            // An empty string comes back unchanged; null passes this check and makes
            // FromBase64String throw.
            if (src != string.Empty)
            {
                var cipher = Convert.FromBase64String(src);
                key = LoadKey(cipher.Take(16).ToArray());
                // The plaintext is never longer than the ciphertext, so this buffer is big enough;
                // count tracks how much of it the read loop has filled.
                byte[] plain = new byte[cipher.Length];
                int count = 0, read;
                RijndaelManaged rijAlg = new RijndaelManaged();
                MemoryStream msDecrypt = new MemoryStream(cipher, 16, cipher.Length - 16);
                CryptoStream csDecrypt = new CryptoStream(msDecrypt, rijAlg.CreateDecryptor(key, iv), CryptoStreamMode.Read);
                try
                {
                    // Read can return fewer bytes than asked for, so it loops until Read returns 0
                    // at the end of the stream.
                    while ((read = csDecrypt.Read(plain, count, plain.Length - count)) > 0)
                    {
                        count += read;
                    }
                }
                finally
                {
                    msDecrypt.Close();
                    csDecrypt.Close();
                }

                return Encoding.UTF8.GetString(plain, 0, count);
            }
            return src;
        }
    }
}
