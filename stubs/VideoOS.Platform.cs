// STAND-IN for the VMS SDK (namespace VideoOS.Platform and below) and the VMS itself.
// Neither can be had here: these classes carry only the members the program calls, backed by a
// simulated site read from an XML site file (SimulatedSite.cs). See README.md.
using System;
using System.Collections.Generic;
using System.Linq;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.SDK;

namespace VideoOS.Platform
{
    public enum FolderType { No, SystemDefined }

    /// <summary>Stand-in: the kinds of item the program compares.</summary>
    public static class Kind
    {
        public static readonly Guid Alert = new Guid("5e1c0001-0000-4000-8000-000000000001");
        public static readonly Guid Bookmark = new Guid("5e1c0001-0000-4000-8000-000000000002");
        public static readonly Guid Camera = new Guid("5e1c0001-0000-4000-8000-000000000003");
        public static readonly Guid Folder = new Guid("5e1c0001-0000-4000-8000-000000000004");
        public static readonly Guid InputEvent = new Guid("5e1c0001-0000-4000-8000-000000000005");
        public static readonly Guid Matrix = new Guid("5e1c0001-0000-4000-8000-000000000006");
        public static readonly Guid Microphone = new Guid("5e1c0001-0000-4000-8000-000000000007");
        public static readonly Guid Output = new Guid("5e1c0001-0000-4000-8000-000000000008");
        public static readonly Guid PlaybackController = new Guid("5e1c0001-0000-4000-8000-000000000009");
        public static readonly Guid Preset = new Guid("5e1c0001-0000-4000-8000-00000000000a");
        public static readonly Guid Role = new Guid("5e1c0001-0000-4000-8000-00000000000b");
        public static readonly Guid Screen = new Guid("5e1c0001-0000-4000-8000-00000000000c");
        public static readonly Guid Server = new Guid("5e1c0001-0000-4000-8000-00000000000d");
        public static readonly Guid SmartWall = new Guid("5e1c0001-0000-4000-8000-00000000000e");
        public static readonly Guid SmartWallPreset = new Guid("5e1c0001-0000-4000-8000-00000000000f");
        public static readonly Guid Speaker = new Guid("5e1c0001-0000-4000-8000-000000000010");
        public static readonly Guid TimeProfile = new Guid("5e1c0001-0000-4000-8000-000000000011");
        public static readonly Guid TransactSource = new Guid("5e1c0001-0000-4000-8000-000000000012");
        public static readonly Guid TriggerEvent = new Guid("5e1c0001-0000-4000-8000-000000000013");
        public static readonly Guid User = new Guid("5e1c0001-0000-4000-8000-000000000014");
        public static readonly Guid View = new Guid("5e1c0001-0000-4000-8000-000000000015");
        public static readonly Guid ViewItemInstance = new Guid("5e1c0001-0000-4000-8000-000000000016");
        public static readonly Guid Window = new Guid("5e1c0001-0000-4000-8000-000000000017");
        public static readonly Guid WorkSpace = new Guid("5e1c0001-0000-4000-8000-000000000018");
    }

    public class ServerId
    {
        public Guid Id { get; set; }
        public Uri Uri { get; set; }
    }

    public class FQID
    {
        public ServerId ServerId { get; set; }
        public Guid ParentId { get; set; }
        public Guid ObjectId { get; set; }
        public Guid Kind { get; set; }
        public FolderType FolderType { get; set; }
    }

    /// <summary>Stand-in: one node of the site's tree; its children come from the site.</summary>
    public class Item
    {
        internal Func<List<Item>> children;
        public string Name { get; set; }
        public FQID FQID { get; set; }
        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
        public List<Item> GetChildren() => children == null ? new List<Item>() : children();
    }

    /// <summary>Stand-in: the configuration of the site that is logged in.</summary>
    public class Configuration
    {
        public static Configuration Instance { get; } = new Configuration();
        public FQID ServerFQID => SimulatedSite.LoggedIn().ManagementItem().FQID;

        public Item GetItem(FQID fqid)
        {
            SimulatedSite site = SimulatedSite.LoggedIn();
            if (fqid.ObjectId == site.Id) return site.ManagementItem();
            return site.AllItems().FirstOrDefault(i => i.FQID.ObjectId == fqid.ObjectId);
        }
    }

    /// <summary>Stand-in: carries the program's commands to the simulated VMS.</summary>
    public class EnvironmentManager
    {
        public static EnvironmentManager Instance { get; } = new EnvironmentManager();
        /// <summary>
        /// Always returns null here and only runs the command on the simulated site, whereas the
        /// SDK's SendMessage hands the message to its registered receivers and returns what they
        /// answer.
        /// </summary>
        public object SendMessage(Message message, FQID destination) { SimulatedSite.LoggedIn().Command(message.MessageId, destination); return null; }
        /// <summary>
        /// Runs synchronously through SendMessage in this stub, unlike the SDK, whose PostMessage
        /// queues the message and returns at once.
        /// </summary>
        public void PostMessage(Message message, FQID destination) => SendMessage(message, destination);
    }
}

namespace VideoOS.Platform.Messaging
{
    public class Message
    {
        public string MessageId { get; }
        public Message(string messageId) { MessageId = messageId; }
        /// <summary>
        /// This stub drops the second argument, which the SDK's Message keeps with the message.
        /// </summary>
        public Message(string messageId, object relatedFqid) { MessageId = messageId; }
    }

    public static class MessageId
    {
        public static class Control
        {
            public const string TriggerCommand = "Control.TriggerCommand";
            public const string StartRecordingCommand = "Control.StartRecordingCommand";
            public const string StopRecordingCommand = "Control.StopRecordingCommand";
            public const string OutputDeactivate = "Control.OutputDeactivate";
        }
    }
}

namespace VideoOS.Platform.Login
{
    public class LoginSettings
    {
        public string Token { get; set; }
    }

    public static class LoginSettingsCache
    {
        public static LoginSettings GetLoginSettings(string serverName)
        {
            SimulatedSite site = SimulatedSite.Current;
            Uri uri = new Uri(serverName.StartsWith("http") ? serverName : "http://" + serverName);
            return site.IsLoggedIn(uri) ? new LoginSettings { Token = site.Token } : null;
        }
    }

    public static class Util
    {
        public static System.Net.CredentialCache BuildCredentialCache(Uri uri, string userName, string password, string authenticationType)
        {
            var cache = new System.Net.CredentialCache();
            cache.Add(uri, authenticationType, new System.Net.NetworkCredential(userName, password));
            return cache;
        }
    }
}

namespace VideoOS.Platform.SDK
{
    /// <summary>Stand-in: the SDK's login environment, checked against the simulated site.</summary>
    public static class Environment
    {
        public static void AddServer(Uri uri, System.Net.ICredentials credential, bool masterOnly) => SimulatedSite.Current.AddServer(uri, credential);
        public static void Login(Uri uri, bool sendMessage) => SimulatedSite.Current.Login(uri);
        public static void Logout(Uri uri) => SimulatedSite.Current.Logout();
        public static bool IsLoggedIn(Uri uri) => SimulatedSite.Current.IsLoggedIn(uri);
        public static void RemoveServer(Guid serverId) { if (serverId == SimulatedSite.Current.Id) SimulatedSite.Current.RemoveServer(); }
        public static void RemoveAllServers() => SimulatedSite.Current.RemoveServer();
    }
}

namespace VideoOS.Platform.SDK.Platform
{
    public class ServerNotFoundMIPException : Exception { public ServerNotFoundMIPException(string message) : base(message) { } }
    public class InvalidCredentialsMIPException : Exception { public InvalidCredentialsMIPException(string message) : base(message) { } }
}
