/*
 * Holds the working state for one recording server: its SDK item, its status client, the event and
 * device ids to subscribe to, a session flag and a status-update thread. The constructor starts
 * with no client, empty id lists, unknown status and no session. SetStatus only overwrites the
 * status.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace OPC_Milestone
{
    internal class OPC_RecordingServer
    {
        public const int RECONNECTION_MAX = 10;

        public Guid objSessionId;
        public VideoOS.Platform.Item itemRecorder;
        public VideoOS.Platform.SDK.Proxy.Status2.RecorderStatusService2 objClient;
        public List<Guid> subscribeTheseEventIds;
        public List<Guid> subscribeTheseDeviceIds;
        public eRecordingServerStatus status;
        public bool isSessionCreated;
        public Thread threadStatusUpdate;

        public OPC_RecordingServer(VideoOS.Platform.Item item)
        {
            this.objSessionId = new Guid();
            this.itemRecorder = item;
            this.objClient = null;

            subscribeTheseEventIds = new List<Guid>();
            subscribeTheseDeviceIds = new List<Guid>();

            this.status = eRecordingServerStatus.unknown;
            this.isSessionCreated = false;
        }

        public void SetStatus(eRecordingServerStatus _status)
        {
            this.status = _status;
        }
    }
}
