// STAND-IN for the VMS SDK's status service (VideoOS.Platform.SDK.Proxy.Status2) and its event
// ids (VideoOS.Common.Integration.Definition). The answers come from the simulated site
// (SimulatedSite.cs); the event ids are the ones the program itself names in Form1_MilestoneFind.cs.
using System;

namespace VideoOS.Common.Integration.Definition
{
    public static class BuiltInEventTypes
    {
        public static class EventIDs
        {
            public static readonly Guid PTZManualSessionStarted = new Guid("2EEB582A-1506-4D73-96C9-AD356ACF85FB");
            public static readonly Guid PTZManualSessionStopped = new Guid("EED47283-694F-4683-9E4D-18E7D93CF796");
            public static readonly Guid LiveClientFeedRequested = new Guid("EEDA47FF-4F3D-459E-8143-69896C7C74AD");
            public static readonly Guid LiveClientFeedTerminated = new Guid("66BDD008-B856-44B6-B385-B1F6C3F76F1B");
            public static readonly Guid MotionStarted = new Guid("6EB95DD6-7CCC-4BCE-99F8-AF0D0B582D77");
            public static readonly Guid MotionStopped = new Guid("6F55A7A7-D21C-4629-AC18-AF1975E395A2");
            public static readonly Guid RecordingStarted = new Guid("4577F552-765A-438C-BC7D-E5FF1F754BC3");
            public static readonly Guid RecordingStopped = new Guid("79A94F89-92DE-4FCA-8A43-5561D407423D");
            public static readonly Guid DatabaseRepair = new Guid("B6C4B695-7404-414D-A229-33BF83FFE255");
            public static readonly Guid DatabaseDiskFull = new Guid("A4935AA3-C4B6-42A3-B4C5-6D4C20B043CF");
            public static readonly Guid DatabaseDiskUnavailable = new Guid("29986AA1-924B-4C8D-AAC7-A876883DC82C");
            public static readonly Guid DatabaseDiskAvailable = new Guid("FAB03C4D-0589-48C8-9328-E28B76C95AF0");
            public static readonly Guid ArchiveDiskUnavailable = new Guid("72C29AAE-DDB2-46DF-B6FD-7F728A85F292");
            public static readonly Guid ArchiveDiskAvailable = new Guid("B7F0003B-1392-450E-B6CC-9BBE6E7DF065");
            public static readonly Guid HardwareSettingsChanged = new Guid("A600C492-11C8-4D65-92DB-6D46209CE9EA");
            public static readonly Guid HardwareSettingsChangedError = new Guid("829A93AB-1AC0-4AEB-BDA0-ED8F6D8F514B");
            public static readonly Guid InputActivated = new Guid("836CA458-A833-4742-8EE0-64B2380984BD");
            public static readonly Guid InputDeactivated = new Guid("8666E3DC-57A7-4F38-9611-51D774EE7358");
            public static readonly Guid InputChanged = new Guid("FDA121B3-2070-4F31-A086-9F74E16580C0");
            public static readonly Guid OutputActivated = new Guid("7A78F5BB-D8C3-4997-89B7-CAE72713B7DB");
            public static readonly Guid OutputDeactivated = new Guid("35742498-BCC5-4F0A-9800-827C9388D1CD");
            public static readonly Guid OutputChanged = new Guid("672F9F80-55FE-496F-BEE4-6C870BAB5064");
            public static readonly Guid CommunicationError = new Guid("A334AF1C-4B4B-4957-9E5F-AB8CA07FEAB6");
            public static readonly Guid CommunicationStarted = new Guid("DD3E6464-7DC0-405A-A92F-6150587563E8");
            public static readonly Guid CommunicationStopped = new Guid("0EE90664-2924-42A0-A816-4129D0ECABDC");
            public static readonly Guid DeviceSettingsChanged = new Guid("4C8BE5ED-80FA-43E7-BF5B-4E7570AD0025");
            public static readonly Guid DeviceSettingsChangedError = new Guid("87BE2A0D-C33B-4B5F-AE1F-AFA6770A2497");
        }
    }
}

namespace VideoOS.Platform.SDK.Proxy.Status2
{
    public enum IOState { Unknown, Active, Inactive, Unavailable }

    public class EventStatus
    {
        public Guid EventId { get; set; }
        public Guid SourceId { get; set; }
        public DateTime Time { get; set; }
    }

    public class ConfigurationChangedStatus
    {
        public DateTime Time { get; set; }
    }

    public class DeviceStatus
    {
        public Guid DeviceId { get; set; }
        public bool Enabled { get; set; }
        public bool Error { get; set; }
        public bool Started { get; set; }
        public DateTime Time { get; set; }
    }

    public class CameraDeviceStatus : DeviceStatus
    {
        public bool Recording { get; set; }
        public bool Motion { get; set; }
    }

    public class MicrophoneDeviceStatus : DeviceStatus { }
    public class SpeakerDeviceStatus : DeviceStatus { }
    public class InputDeviceStatus : DeviceStatus { public IOState State { get; set; } }
    public class OutputDeviceStatus : DeviceStatus { public IOState State { get; set; } }

    public class Status
    {
        public EventStatus[] EventStatusArray { get; set; }
        public ConfigurationChangedStatus ConfigurationChangedStatus { get; set; }
        public CameraDeviceStatus[] CameraDeviceStatusArray { get; set; }
        public MicrophoneDeviceStatus[] MicrophoneDeviceStatusArray { get; set; }
        public SpeakerDeviceStatus[] SpeakerDeviceStatusArray { get; set; }
        public InputDeviceStatus[] InputDeviceStatusArray { get; set; }
        public OutputDeviceStatus[] OutputDeviceStatusArray { get; set; }
    }

    /// <summary>Stand-in: the status service of one recording server of the simulated site.</summary>
    public class RecorderStatusService2
    {
        private readonly Uri uri;
        /// <summary>
        /// Never read by this stub, whose calls run in-process with no web request; on the SDK's
        /// web-service proxy it limits each request, in milliseconds.
        /// </summary>
        public int Timeout { get; set; } = 100000;

        public RecorderStatusService2(Uri uri) { this.uri = uri; }

        private SimulatedRecorder Recorder(string token) => SimulatedSite.Current.Recorder(uri, token);

        public Guid StartStatusSession(string token) => Recorder(token).StartSession();
        /// <summary>
        /// Ignores the token and this service's address and stops the session through the site,
        /// whereas the SDK's proxy sends the call to the recording server at its address.
        /// </summary>
        public void StopStatusSession(string token, Guid sessionId) => SimulatedSite.Current.StopSession(sessionId);
        public void SubscribeEventStatus(string token, Guid sessionId, Guid[] eventIds) => Recorder(token).Session(sessionId).EventIds.UnionWith(eventIds);
        public void SubscribeConfigurationStatus(string token, Guid sessionId, bool subscribe) => Recorder(token).Session(sessionId).Configuration = subscribe;
        public void SubscribeDeviceStatus(string token, Guid sessionId, Guid[] deviceIds) => Recorder(token).Session(sessionId).Subscribe(deviceIds);
        public Status GetStatus(string token, Guid sessionId, int timeout) => Recorder(token).GetStatus(sessionId, timeout);
    }
}
