// STAND-IN for the VMS behind the SDK stand-in: a simulated site read from an XML site file
// (path in the environment variable VMS_SITE_FILE, default site.xml beside this assembly).
// It checks logins, serves the item tree, keeps status sessions, carries out commands and, when
// the file changes on disk, reads it again and queues the events of each changed device state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;
using VideoOS.Common.Integration.Definition;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.SDK.Platform;
using VideoOS.Platform.SDK.Proxy.Status2;

namespace VideoOS.Platform
{
    internal class SimulatedDevice
    {
        public Guid Id, Kind;
        public string Name;
        public bool Enabled, Error, Recording, Motion, Ptz;
        public IOState State;
        public int PulseTime;
        public SimulatedRecorder Recorder;
    }

    internal class SimulatedSession
    {
        public Guid Id;
        public HashSet<Guid> EventIds = new HashSet<Guid>();
        public HashSet<Guid> DeviceIds = new HashSet<Guid>();
        public bool Configuration;
        public Queue<EventStatus> Events = new Queue<EventStatus>();
        public bool DevicesChanged;

        public void Subscribe(Guid[] deviceIds)
        {
            lock (SimulatedSite.Sync) { DeviceIds.UnionWith(deviceIds); DevicesChanged = true; Monitor.PulseAll(SimulatedSite.Sync); }
        }
    }

    internal class SimulatedRecorder
    {
        public Guid Id;
        public string Name;
        public Uri Address;
        public bool Online;
        public List<SimulatedDevice> Devices = new List<SimulatedDevice>();
        public Dictionary<Guid, SimulatedSession> Sessions = new Dictionary<Guid, SimulatedSession>();
        public SimulatedSite Site;

        public Item ToItem()
        {
            var item = new Item { Name = Name, FQID = new FQID { ServerId = new ServerId { Id = Id, Uri = Address }, ObjectId = Id, ParentId = Site.Id, Kind = Kind.Server, FolderType = FolderType.No } };
            item.Properties["Address"] = Address.ToString();
            item.children = () =>
            {
                if (!Online) throw new WebException("Recording server " + Name + " is not reachable.");
                return Devices.Select(d => new Item { Name = d.Name, FQID = new FQID { ServerId = item.FQID.ServerId, ObjectId = d.Id, ParentId = Id, Kind = d.Kind, FolderType = FolderType.No } }).ToList();
            };
            return item;
        }

        public Guid StartSession()
        {
            lock (SimulatedSite.Sync)
            {
                var session = new SimulatedSession { Id = Guid.NewGuid() };
                Sessions[session.Id] = session;
                return session.Id;
            }
        }

        public SimulatedSession Session(Guid id)
        {
            lock (SimulatedSite.Sync)
            {
                if (!Online) throw new WebException("Recording server " + Name + " is not reachable.");
                if (!Sessions.TryGetValue(id, out SimulatedSession session)) throw new InvalidOperationException("Unknown status session " + id);
                return session;
            }
        }

        /// <summary>Waits up to timeout ms for a change, then answers the queued events and, when a
        /// device changed, the status of every subscribed device.</summary>
        public Status GetStatus(Guid sessionId, int timeout)
        {
            lock (SimulatedSite.Sync)
            {
                SimulatedSession session = Session(sessionId);
                DateTime deadline = DateTime.Now.AddMilliseconds(timeout);
                while (session.Events.Count == 0 && !session.DevicesChanged && DateTime.Now < deadline)
                {
                    Monitor.Wait(SimulatedSite.Sync, deadline - DateTime.Now);
                    Session(sessionId);
                }
                List<SimulatedDevice> devices = session.DevicesChanged ? Devices.Where(d => session.DeviceIds.Contains(d.Id)).ToList() : new List<SimulatedDevice>();
                session.DevicesChanged = false;
                T[] Of<T>(Guid kind, Func<SimulatedDevice, T> make) where T : DeviceStatus
                {
                    return devices.Where(d => d.Kind == kind).Select(d =>
                    {
                        T s = make(d);
                        s.DeviceId = d.Id; s.Enabled = d.Enabled; s.Error = d.Error; s.Started = d.Enabled && !d.Error; s.Time = DateTime.Now;
                        return s;
                    }).ToArray();
                }
                var status = new Status
                {
                    EventStatusArray = session.Events.ToArray(),
                    CameraDeviceStatusArray = Of(Kind.Camera, d => new CameraDeviceStatus { Recording = d.Recording, Motion = d.Motion }),
                    MicrophoneDeviceStatusArray = Of(Kind.Microphone, d => new MicrophoneDeviceStatus()),
                    SpeakerDeviceStatusArray = Of(Kind.Speaker, d => new SpeakerDeviceStatus()),
                    InputDeviceStatusArray = Of(Kind.InputEvent, d => new InputDeviceStatus { State = d.State }),
                    OutputDeviceStatusArray = Of(Kind.Output, d => new OutputDeviceStatus { State = d.State }),
                };
                session.Events.Clear();
                return status;
            }
        }
    }

    internal class SimulatedSite
    {
        public static readonly object Sync = new object();
        private static SimulatedSite current;
        private static Timer watcher;

        public Guid Id;
        public string Name, User, Password;
        public Uri Address;
        public bool Online;
        public List<SimulatedRecorder> Recorders = new List<SimulatedRecorder>();
        public Dictionary<Guid, string> TriggerEvents = new Dictionary<Guid, string>();
        public string Token;
        private ICredentials credentials;
        private bool loggedIn;

        public static string SitePath => System.Environment.GetEnvironmentVariable("VMS_SITE_FILE")
            ?? Path.Combine(Path.GetDirectoryName(typeof(SimulatedSite).Assembly.Location), "site.xml");

        public static SimulatedSite Current
        {
            get
            {
                lock (Sync)
                {
                    if (current == null)
                    {
                        current = Load(SitePath);
                        DateTime stamp = File.GetLastWriteTimeUtc(SitePath);
                        watcher = new Timer(_ =>
                        {
                            DateTime now = File.GetLastWriteTimeUtc(SitePath);
                            if (now == stamp) return;
                            stamp = now;
                            try { current.Merge(Load(SitePath)); } catch (Exception e) { Console.WriteLine("VMS stand-in: site file not read: " + e.Message); }
                        }, null, 500, 500);
                    }
                    return current;
                }
            }
        }

        public static SimulatedSite LoggedIn()
        {
            if (!Current.loggedIn) throw new InvalidOperationException("Not logged in.");
            return Current;
        }

        private static bool Flag(XElement e, string name) => (bool?)e.Attribute(name) ?? false;

        public static SimulatedSite Load(string path)
        {
            XElement root = XDocument.Load(path).Root;
            var site = new SimulatedSite { Id = (Guid)root.Attribute("id"), Name = (string)root.Attribute("name"), Address = new Uri((string)root.Attribute("address")), User = (string)root.Attribute("user") ?? "", Password = (string)root.Attribute("password") ?? "", Online = (bool?)root.Attribute("online") ?? true };
            var kinds = new Dictionary<string, Guid> { { "camera", Kind.Camera }, { "microphone", Kind.Microphone }, { "speaker", Kind.Speaker }, { "input", Kind.InputEvent }, { "output", Kind.Output } };
            foreach (XElement r in root.Elements("recordingServer"))
            {
                var recorder = new SimulatedRecorder { Id = (Guid)r.Attribute("id"), Name = (string)r.Attribute("name"), Address = new Uri((string)r.Attribute("address")), Online = (bool?)r.Attribute("online") ?? true, Site = site };
                foreach (XElement d in r.Elements().Where(d => kinds.ContainsKey(d.Name.LocalName)))
                {
                    recorder.Devices.Add(new SimulatedDevice
                    {
                        Id = (Guid)d.Attribute("id"), Name = (string)d.Attribute("name"), Kind = kinds[d.Name.LocalName], Recorder = recorder,
                        Enabled = (bool?)d.Attribute("enabled") ?? true, Error = Flag(d, "error"), Recording = Flag(d, "recording"), Motion = Flag(d, "motion"), Ptz = Flag(d, "ptz"),
                        State = (IOState)Enum.Parse(typeof(IOState), (string)d.Attribute("state") ?? "Unknown"), PulseTime = (int?)d.Attribute("pulseTime") ?? 1000,
                    });
                }
                site.Recorders.Add(recorder);
            }
            foreach (XElement t in root.Elements("triggerEvent")) site.TriggerEvents[(Guid)t.Attribute("id")] = (string)t.Attribute("name");
            return site;
        }

        /// <summary>Takes the states of a newly read site file and queues an event for each change.</summary>
        private void Merge(SimulatedSite read)
        {
            lock (Sync)
            {
                Online = read.Online;
                User = read.User;
                Password = read.Password;
                TriggerEvents = read.TriggerEvents;
                foreach (SimulatedRecorder newRecorder in read.Recorders)
                {
                    SimulatedRecorder recorder = Recorders.FirstOrDefault(r => r.Id == newRecorder.Id);
                    if (recorder == null) { newRecorder.Site = this; Recorders.Add(newRecorder); continue; }
                    if (recorder.Online != newRecorder.Online) Console.WriteLine("VMS stand-in: recording server " + recorder.Name + (newRecorder.Online ? " online" : " offline"));
                    recorder.Online = newRecorder.Online;
                    if (!recorder.Online) recorder.Sessions.Clear();
                    foreach (SimulatedDevice d in newRecorder.Devices)
                    {
                        SimulatedDevice old = recorder.Devices.FirstOrDefault(o => o.Id == d.Id);
                        if (old == null) { d.Recorder = recorder; recorder.Devices.Add(d); continue; }
                        if (old.Motion != d.Motion) Raise(old, d.Motion ? BuiltInEventTypes.EventIDs.MotionStarted : BuiltInEventTypes.EventIDs.MotionStopped);
                        if (old.Recording != d.Recording) Raise(old, d.Recording ? BuiltInEventTypes.EventIDs.RecordingStarted : BuiltInEventTypes.EventIDs.RecordingStopped);
                        if (old.Ptz != d.Ptz) Raise(old, d.Ptz ? BuiltInEventTypes.EventIDs.PTZManualSessionStarted : BuiltInEventTypes.EventIDs.PTZManualSessionStopped);
                        if (old.Error != d.Error) Raise(old, d.Error ? BuiltInEventTypes.EventIDs.CommunicationError : BuiltInEventTypes.EventIDs.CommunicationStarted);
                        if (old.State != d.State && (d.State == IOState.Active || d.State == IOState.Inactive))
                        {
                            bool output = old.Kind == Kind.Output, active = d.State == IOState.Active;
                            Raise(old, output ? (active ? BuiltInEventTypes.EventIDs.OutputActivated : BuiltInEventTypes.EventIDs.OutputDeactivated)
                                              : (active ? BuiltInEventTypes.EventIDs.InputActivated : BuiltInEventTypes.EventIDs.InputDeactivated));
                        }
                        old.Name = d.Name; old.Enabled = d.Enabled; old.Error = d.Error; old.Recording = d.Recording; old.Motion = d.Motion; old.Ptz = d.Ptz; old.State = d.State; old.PulseTime = d.PulseTime;
                        DeviceChanged(old);
                    }
                }
                Monitor.PulseAll(Sync);
            }
        }

        /// <summary>Queues an event for every session of the device's recording server that subscribed to it.</summary>
        private void Raise(SimulatedDevice device, Guid eventId)
        {
            foreach (SimulatedSession s in device.Recorder.Sessions.Values.Where(s => s.EventIds.Contains(eventId)))
                s.Events.Enqueue(new EventStatus { EventId = eventId, SourceId = device.Id, Time = DateTime.Now });
        }

        private void DeviceChanged(SimulatedDevice device)
        {
            foreach (SimulatedSession s in device.Recorder.Sessions.Values.Where(s => s.DeviceIds.Contains(device.Id))) s.DevicesChanged = true;
            Monitor.PulseAll(Sync);
        }

        private bool SameAddress(Uri uri) => string.Equals(uri.Host, Address.Host, StringComparison.OrdinalIgnoreCase) && uri.Port == Address.Port;

        public void AddServer(Uri uri, ICredentials credential) { lock (Sync) credentials = credential; }

        public void Login(Uri uri)
        {
            lock (Sync)
            {
                if (!SameAddress(uri) || !Online) throw new ServerNotFoundMIPException("No server answers at " + uri);
                NetworkCredential credential = credentials?.GetCredential(uri, "Basic");
                if (credential == null || credential.UserName != User || credential.Password != Password)
                    throw new InvalidCredentialsMIPException(credential?.UserName ?? "");
                loggedIn = true;
                Token = Guid.NewGuid().ToString();
            }
        }

        public void Logout()
        {
            lock (Sync)
            {
                loggedIn = false;
                Token = null;
                foreach (SimulatedRecorder r in Recorders) r.Sessions.Clear();
                Monitor.PulseAll(Sync);
            }
        }

        public void RemoveServer() { Logout(); lock (Sync) credentials = null; }

        public bool IsLoggedIn(Uri uri) { lock (Sync) return loggedIn && Online && SameAddress(uri); }

        public Item ManagementItem()
        {
            var serverId = new ServerId { Id = Id, Uri = Address };
            var item = new Item { Name = Name, FQID = new FQID { ServerId = serverId, ObjectId = Id, Kind = Kind.Server, FolderType = FolderType.No } };
            item.Properties["Address"] = Address.ToString();
            var folder = new Item { Name = "Trigger Events", FQID = new FQID { ServerId = serverId, ObjectId = Guid.Empty, ParentId = Id, Kind = Kind.TriggerEvent, FolderType = FolderType.SystemDefined } };
            folder.children = () => TriggerEvents.Select(t => TriggerItem(t.Key, t.Value, serverId)).ToList();
            item.children = () => Recorders.Select(r => r.ToItem()).Concat(new[] { folder }).ToList();
            return item;
        }

        private Item TriggerItem(Guid id, string name, ServerId serverId) =>
            new Item { Name = name, FQID = new FQID { ServerId = serverId, ObjectId = id, ParentId = Id, Kind = Kind.TriggerEvent, FolderType = FolderType.No } };

        public IEnumerable<Item> AllItems()
        {
            var serverId = new ServerId { Id = Id, Uri = Address };
            foreach (SimulatedRecorder r in Recorders)
            {
                Item recorderItem = r.ToItem();
                yield return recorderItem;
                if (r.Online) foreach (Item d in recorderItem.GetChildren()) yield return d;
            }
            foreach (var t in TriggerEvents) yield return TriggerItem(t.Key, t.Value, serverId);
        }

        public SimulatedRecorder Recorder(Uri uri, string token)
        {
            lock (Sync)
            {
                if (!loggedIn || token != Token) throw new InvalidOperationException("Invalid token.");
                SimulatedRecorder recorder = Recorders.FirstOrDefault(r => string.Equals(r.Address.Host, uri.Host, StringComparison.OrdinalIgnoreCase) && r.Address.Port == uri.Port);
                if (recorder == null || !recorder.Online) throw new WebException("Recording server " + uri + " is not reachable.");
                return recorder;
            }
        }

        public void StopSession(Guid sessionId)
        {
            lock (Sync) foreach (SimulatedRecorder r in Recorders) r.Sessions.Remove(sessionId);
        }

        /// <summary>Carries out one command sent to a camera, an output or a trigger event.</summary>
        public void Command(string messageId, FQID destination)
        {
            lock (Sync)
            {
                SimulatedDevice device = Recorders.SelectMany(r => r.Devices).FirstOrDefault(d => d.Id == destination.ObjectId);
                string target = device?.Name ?? (TriggerEvents.TryGetValue(destination.ObjectId, out string te) ? te : null);
                if (target == null) throw new ArgumentException("Unknown destination " + destination.ObjectId);
                Console.WriteLine("VMS stand-in: " + messageId + " -> " + target + " [" + destination.ObjectId + "]");
                if (device == null && messageId == MessageId.Control.TriggerCommand)
                {
                    foreach (SimulatedSession s in Recorders.SelectMany(r => r.Sessions.Values).Where(s => s.EventIds.Contains(destination.ObjectId)))
                        s.Events.Enqueue(new EventStatus { EventId = destination.ObjectId, SourceId = destination.ObjectId, Time = DateTime.Now });
                }
                else if (device != null && device.Kind == Kind.Camera && messageId != MessageId.Control.TriggerCommand)
                {
                    device.Recording = messageId == MessageId.Control.StartRecordingCommand;
                    Raise(device, device.Recording ? BuiltInEventTypes.EventIDs.RecordingStarted : BuiltInEventTypes.EventIDs.RecordingStopped);
                    DeviceChanged(device);
                }
                else if (device != null && device.Kind == Kind.Output && messageId == MessageId.Control.TriggerCommand)
                {
                    SetOutput(device, IOState.Active);
                    System.Threading.Tasks.Task.Delay(device.PulseTime).ContinueWith(_ => { lock (Sync) SetOutput(device, IOState.Inactive); });
                }
                else if (device != null && device.Kind == Kind.Output && messageId == MessageId.Control.OutputDeactivate)
                {
                    SetOutput(device, IOState.Inactive);
                }
                else throw new ArgumentException(messageId + " does not apply to " + target);
                Monitor.PulseAll(Sync);
            }
        }

        private void SetOutput(SimulatedDevice output, IOState state)
        {
            output.State = state;
            Raise(output, state == IOState.Active ? BuiltInEventTypes.EventIDs.OutputActivated : BuiltInEventTypes.EventIDs.OutputDeactivated);
            DeviceChanged(output);
        }
    }
}
