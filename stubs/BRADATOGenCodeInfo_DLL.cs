// STAND-IN for the licence DLL (namespace BRADATOGenCodeInfoLibrary), which cannot be had here.
// No licence is installed and none can be: every product id answers 0 cameras and 0 gateways
// (the program runs in its DEMO mode) and no licence file is recognised. It identifies this
// machine by the hardware address of its network interface. See README.md.
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace BRADATOGenCodeInfoLibrary
{
    public static class BRADATOGenCodeInfo_DLL
    {
        private static byte[] HardwareAddress() => NetworkInterface.GetAllNetworkInterfaces()
            .Select(n => n.GetPhysicalAddress().GetAddressBytes())
            .FirstOrDefault(a => a.Length > 0 && a.Any(b => b != 0));

        /// <summary>Whether this machine has a network interface with a hardware address.</summary>
        public static bool GetMACaddress() => HardwareAddress() != null;

        /// <summary>Writes the user code that identifies this machine, derived from its hardware address.</summary>
        public static void GetVlaueKey(StringBuilder key)
        {
            byte[] hash;
            using (SHA256 sha = SHA256.Create()) hash = sha.ComputeHash(HardwareAddress());
            string hex = BitConverter.ToString(hash, 0, 16).Replace("-", "");
            key.Clear().Append(string.Join("-", Enumerable.Range(0, 8).Select(i => hex.Substring(i * 4, 4))));
        }

        public static void GetVersionDll(StringBuilder version) => version.Clear().Append("Licence stand-in 1.0");

        /// <summary>Recognises no licence file: the product id stays empty.</summary>
        public static void GetGUID(string licence, StringBuilder productId) => productId.Clear();

        public static int GetNumberCamera(string productId) => 0;

        public static int GetNumberGateway(string productId) => 0;
    }
}
