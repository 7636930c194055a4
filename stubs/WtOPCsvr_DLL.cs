// STAND-IN for the OPC DA server DLL (namespace WtOPCsvr_Library). The DLL and the OPC clients
// that reach it through COM cannot be had here: this class holds the tags itself and serves
// them on a loopback text port (127.0.0.1, port from OPC_STANDIN_PORT, default 50123) in place
// of OPC clients. Commands, one line each: LIST, READ <name>, WRITE <name> <value>, QUIT.
// Its licence check refuses every code; see README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Win32;

namespace WtOPCsvr_Library
{
    public static class WtOPCsvr_DLL
    {
        public delegate void WriteNotificationDelegate(UInt32 hItem, ref object Value, ref UInt32 ResultCode);

        public const ushort OPC_QUALITY_GOOD = 0xC0;
        public const ushort OPC_QUALITY_BAD = 0x00;

        private class Tag { public uint Handle; public string Name; public object Value; public ushort Quality; public bool Writable; }

        private static readonly object sync = new object();
        private static readonly Dictionary<uint, Tag> tags = new Dictionary<uint, Tag>();
        private static readonly List<TcpClient> clients = new List<TcpClient>();
        private static uint nextHandle = 1;
        private static string vendorInfo = "";
        private static WriteNotificationDelegate writeCallback;
        private static TcpListener listener;

        /// <summary>Only a test's own call sets this: it makes Deactivate30MinTimer accept the code.</summary>
        public static bool AuthorizedForTest { get; set; }

        private static int Port => int.TryParse(Environment.GetEnvironmentVariable("OPC_STANDIN_PORT"), out int port) ? port : 50123;

        /// <summary>The DLL's licence check: no code is valid here.</summary>
        public static bool Deactivate30MinTimer(string authorizationCode) => AuthorizedForTest;

        public static void SetVendorInfo(string info) => vendorInfo = info;

        /// <summary>
        /// Ignores clsid and rate and opens a loopback listener, where the DLL registers the server
        /// with COM for OPC clients to reach.
        /// </summary>
        public static bool InitWTOPCsvr(byte[] clsid, uint rate)
        {
            lock (sync)
            {
                if (listener != null) return true;
                listener = new TcpListener(IPAddress.Loopback, Port);
                listener.Start();
            }
            new Thread(Accept) { IsBackground = true }.Start(listener);
            return true;
        }

        public static bool UninitWTOPCsvr()
        {
            lock (sync)
            {
                listener?.Stop();
                listener = null;
            }
            RequestDisconnect();
            return true;
        }

        public static bool EnableWriteNotification(WriteNotificationDelegate callback, bool convertToNativeType)
        {
            writeCallback = callback;
            return true;
        }

        public static uint CreateTag(string name, object value, ushort quality, bool writable)
        {
            lock (sync)
            {
                var tag = new Tag { Handle = nextHandle++, Name = name, Value = value, Quality = quality, Writable = writable };
                tags[tag.Handle] = tag;
                return tag.Handle;
            }
        }

        public static bool UpdateTag(uint handle, object value, ushort quality)
        {
            lock (sync)
            {
                if (!tags.TryGetValue(handle, out Tag tag)) return false;
                // As a VARIANT is coerced to the item's type: an enum arrives as its number.
                try { tag.Value = tag.Value == null || value == null ? value : Convert.ChangeType(value, tag.Value.GetType(), CultureInfo.InvariantCulture); }
                catch (Exception) { tag.Value = value; }
                tag.Quality = quality;
                return true;
            }
        }

        public static bool RemoveTag(uint handle) { lock (sync) return tags.Remove(handle); }

        /// <summary>
        /// Closes the loopback connections at once, where the DLL asks each connected OPC client to
        /// disconnect.
        /// </summary>
        public static void RequestDisconnect()
        {
            lock (sync)
            {
                foreach (TcpClient client in clients) client.Close();
                clients.Clear();
            }
        }

        /// <summary>
        /// Counts open loopback connections in this stub, not the OPC clients connected through COM
        /// that the DLL counts.
        /// </summary>
        public static int NumbrClientConnections() { lock (sync) return clients.Count; }

        /// <summary>Records the server's registration as an OPC server registers itself.</summary>
        public static bool UpdateRegistry(byte[] clsid, string name, string description, string exePath)
        {
            string id = new Guid(clsid).ToString("B").ToUpper();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Classes\CLSID\" + id))
            {
                key.SetValue("", description);
                key.SetValue("ProgID", name);
                using (RegistryKey server = key.CreateSubKey("LocalServer32")) server.SetValue("", exePath);
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Classes\" + name))
            {
                key.SetValue("", description);
                using (RegistryKey clsidKey = key.CreateSubKey("CLSID")) clsidKey.SetValue("", id);
                key.CreateSubKey("OPC").Close();
            }
            return true;
        }

        public static bool UnregisterServer(byte[] clsid, string name)
        {
            string id = new Guid(clsid).ToString("B").ToUpper();
            using (RegistryKey classes = Registry.CurrentUser.CreateSubKey(@"Software\Classes"))
            using (RegistryKey clsids = classes.CreateSubKey("CLSID"))
            {
                if (clsids.OpenSubKey(id) == null) return false;
                clsids.DeleteSubKeyTree(id);
                if (classes.OpenSubKey(name) != null) classes.DeleteSubKeyTree(name);
                return true;
            }
        }

        private static void Accept(object state)
        {
            var server = (TcpListener)state;
            try
            {
                while (true)
                {
                    TcpClient client = server.AcceptTcpClient();
                    lock (sync) clients.Add(client);
                    new Thread(Serve) { IsBackground = true }.Start(client);
                }
            }
            catch (Exception) { }
        }

        private static string Line(Tag tag) => string.Format(CultureInfo.InvariantCulture, "{0}\t{1}\t{2}\t{3}",
            tag.Name, tag.Value, tag.Quality == OPC_QUALITY_GOOD ? "GOOD" : "BAD", tag.Writable ? "W" : "R");

        private static void Serve(object state)
        {
            var client = (TcpClient)state;
            try
            {
                using (var reader = new StreamReader(client.GetStream()))
                using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" })
                {
                    writer.WriteLine(vendorInfo);
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] words = line.Trim().Split(new[] { ' ' }, 3);
                        string verb = words[0].ToUpperInvariant();
                        if (verb == "QUIT") { writer.WriteLine("BYE"); break; }
                        else if (verb == "LIST")
                        {
                            List<string> lines;
                            lock (sync) lines = tags.Values.Select(Line).ToList();
                            writer.WriteLine("OK " + lines.Count);
                            foreach (string l in lines) writer.WriteLine(l);
                        }
                        else if (verb == "READ" && words.Length >= 2)
                        {
                            string answer;
                            lock (sync) { Tag tag = Find(words[1]); answer = tag == null ? "ERROR unknown tag " + words[1] : Line(tag); }
                            writer.WriteLine(answer);
                        }
                        else if (verb == "WRITE" && words.Length == 3) writer.WriteLine(Write(words[1], words[2]));
                        else writer.WriteLine("ERROR unknown command");
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                lock (sync) clients.Remove(client);
                client.Close();
            }
        }

        private static Tag Find(string name) => tags.Values.FirstOrDefault(t => t.Name == name);

        /// <summary>Converts the text to the type of the tag's value and hands it to the write callback.</summary>
        private static string Write(string name, string text)
        {
            Tag tag;
            object value;
            lock (sync)
            {
                tag = Find(name);
                if (tag == null) return "ERROR unknown tag " + name;
                if (!tag.Writable) return "ERROR read-only tag " + name;
                try { value = tag.Value == null ? text : Convert.ChangeType(text, tag.Value.GetType(), CultureInfo.InvariantCulture); }
                catch (Exception) { return "ERROR value " + text + " is not of the type " + tag.Value.GetType().Name; }
            }
            uint resultCode = 0;
            writeCallback?.Invoke(tag.Handle, ref value, ref resultCode);
            return "OK " + resultCode;
        }
    }
}
