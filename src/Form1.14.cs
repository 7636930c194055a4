using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using VideoOS.Platform;
using VideoOS.Platform.SDK;
using VideoOS.Platform.SDK.Proxy.Status2;

using System.Net.Sockets;

namespace OPC_Milestone
{
    public partial class Form1 : Form
    {
        private delegate void DelegateOPC_TreeViewMaker();
        private delegate void DelegateOPC_TreeViewUpdate();
    }

    internal class OPC_Property
    {
        public string strDelimiter;
        public string strOPC_name;
        public string strOPC_description;

        public OPC_Property()
        {
            // Defaults used when no settings are supplied; the delimiter separates levels in tag
            // names.
            this.strDelimiter = ".";
            this.strOPC_name = "S4S.OPC-Milestone-Corporate";
            this.strOPC_description = "S4S OPC Server - Milestone Corporate";
        }

        public OPC_Property(string _strDelimiter, string _strOPC_name, string _strOPC_description)
        {
            this.strDelimiter = _strDelimiter;
            this.strOPC_name = _strOPC_name;
            this.strOPC_description = _strOPC_description;
        }
    }

    internal class OPC_RecordingServer
    {
        /// <summary>
        /// Upper bound on reconnection attempts for one recording server.
        /// </summary>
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
            // new Guid() is Guid.Empty, so until a session is created every server holds the same
            // all-zero id; isSessionCreated is the flag to test, not this value.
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

    internal class OPC_Settings
    {
        public int intReconnectionFrequency;
        public int indexTAG_intReconnectionFrequency;
        public int intStatusUpdate_ms;
        public int indexTAG_intStatusUpdate_ms;
        public char strCSVexportDelimiter;
        public short intExport_Full;
        public short intAutomaticCommandReset_Sec;

        public OPC_Settings(string _strReconnectionFrequency, string _strStatusUpdate_ms,
                            char _strCSVexportDelimiter, string _strExport_Full, string _strAutomaticCommandReset_Sec)
        {
            // Convert.ToInt32 throws FormatException on non-numeric text and OverflowException
            // outside the int range; a null string gives 0.
            this.intReconnectionFrequency = Convert.ToInt32(_strReconnectionFrequency);
            this.intStatusUpdate_ms = Convert.ToInt32(_strStatusUpdate_ms);
            // Tag indexes start at -1, meaning no tag has been bound to these settings yet.
            this.set_IndexTAG_To_Init_State();

            this.strCSVexportDelimiter = _strCSVexportDelimiter;
            // Convert.ToInt16 limits these values to -32768..32767 and throws above that, so a
            // reset time of 40000 seconds fails here.
            this.intExport_Full = Convert.ToInt16(_strExport_Full);
            this.intAutomaticCommandReset_Sec = Convert.ToInt16(_strAutomaticCommandReset_Sec);
        }

        private void set_IndexTAG_To_Init_State()
        {
            this.indexTAG_intReconnectionFrequency = -1;
            this.indexTAG_intStatusUpdate_ms = -1;
        }
    }

    internal class OPC_TCPDetector
    {
        public bool isEnable;
        public int intID;
        public int intPort;

        public OPC_TCPDetector()
        {
            this.isEnable = false;
            this.intID = 0;
            this.intPort = 11800;
        }

        public OPC_TCPDetector(bool _isEnable, string _intID, string _intPort)
        {
            this.isEnable = _isEnable;
            this.intID = Convert.ToInt16(_intID);
            // The port is parsed with Convert.ToInt32 while the ID still goes through
            // Convert.ToInt16.
            this.intPort = Convert.ToInt32(_intPort);
        }
    }
}
