/*
 * Reloads the configuration XML and pushes its contents into the live OPC server state held by
 * Form1, but only when isStateLicense() reports a valid license. The method first pauses the
 * periodic work. It waits briefly for the connection and status cycles to release their lock
 * flags, aborts their threads if they don't, and stops the GUI timer. It then reloads XMLInterface
 * and copies into OPCInterface the log level, host data, settings, filters, gateways with their
 * entity lists, the recording server check and the TCP detector. When isFirstUpdate ends up true,
 * it tears down the Milestone and OPC connections, rebuilds tags and the tree view, and restarts
 * the timers. Any exception skips the remaining steps, is logged, and makes the method return
 * false.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.Services.Description;
using System.Windows.Forms;
using VideoOS.Platform;

namespace OPC_Milestone
{
    public partial class Form1 : Form
    {
        /// <summary> 
        /// STEP 1 OF INITIALIZATION
        /// The method loading from the XML file and from the informations to the interface OPC.
        /// </summary>
        private Boolean OPC_Update_XMLdate_to_OPCdate(Boolean withControl = true)
        {
            // The method's result. It stays true unless the outer catch runs, so a failed license
            // check also returns true even though nothing was reloaded.
            Boolean isLoad = true; //return
            // Decides whether the connections are torn down and the tags and tree view rebuilt
            // near the end of the method. Several later checks set it when the loaded data differs
            // from the live state.
            Boolean isFirstUpdate = false;

            // The whole reload is gated on the license state. When the check fails, the method
            // skips every step and goes straight to the return.
            if (isStateLicense() == true)
            {
                try
                {
                    // Logged with the current XML path. The matching "Completed" or "Failed" entry
                    // is written at the end of the method, so the log brackets each reload
                    // attempt.
                    OPC_LOG(enumImageLOG.Info, "OPC Server", "Update XML data - Started. XML path:<" + XMLInterface.strPathXMLFile + ">");
                    int iWait = 0;
                    // Empty spin loop that waits for the connection cycle to clear
                    // lock_Connection. It gives up after 100000 iterations, so the wait is bounded
                    // by iteration count and CPU speed, not by a fixed time.
                    for (iWait = 0; (lock_Connection == true && iWait < 100000); iWait++)
                    {
                    }
                    // The lock was released in time, so the connection and command-send timers are
                    // stopped. No new cycle can then start while the configuration is being
                    // replaced. Both timers are started again near the end, once the reload has
                    // succeeded.
                    if (lock_Connection == false)
                    {
                        GUI_Timer_Connection.Stop();
                        GUI_Timer_CommandSend.Stop();
                    }
                    else
                    {
                        // The lock is still held after the wait. If the connection thread exists
                        // and is running, the flag is cleared and the thread is aborted. In this
                        // branch the two timers are not stopped here.
                        if (connectionThread != null)
                        {
                            if (connectionThread.IsAlive)
                            {
                                lock_Connection = false;
                                connectionThread.Abort();
                            }
                        }
                    }
                    iWait = 0;
                    // The same bounded spin as above, this time waiting for the status cycle to
                    // clear lock_StatusUpdate.
                    for (iWait = 0; (lock_StatusUpdate == true && iWait < 100000); iWait++)
                    {
                    }
                    // The status lock was released, so the status timer is stopped until the
                    // restart block at the end of the method.
                    if (lock_StatusUpdate == false)
                    {
                        GUI_Timer_Status.Stop();
                    }
                    else
                    {
                        if (statusUpdateThread != null)
                        {
                            if (statusUpdateThread.IsAlive)
                            {
                                // isRequestRestartStatusUpdateThread is true only while Abort is
                                // being called on the status thread and is reset straight after.
                                // Code that reads it can therefore tell this deliberate abort
                                // apart from other ones while it is in progress.
                                isRequestRestartStatusUpdateThread = true;
                                lock_StatusUpdate = false;
                                statusUpdateThread.Abort();
                                isRequestRestartStatusUpdateThread = false;
                            }
                        }
                    }
                    // The GUI refresh timer is stopped for the duration of the reload. It is
                    // restarted at the end with a fixed 1000 ms interval.
                    GUI_Timer_GUI.Stop();

                    // MILESTONE_Disconnected(0) is called only when exactly one gateway exists.
                    // With zero gateways or with two or more, no disconnect happens at this point.
                    if (OPCInterface.listGateway.Count == 1)
                    {
                        MILESTONE_Disconnected(0);
                    }

                    // Reloads the XML first and then the object lists built from it. Every step
                    // below reads XMLInterface, so both calls must complete before any OPC state
                    // is updated. A failure in either one goes to the outer catch.
                    XMLInterface.loadXML();
                    XMLInterface.loadListObject();
                    // Nothing in this method resets isFirstUpdate to false. From here on the
                    // teardown and tag rebuild near the end will run whenever the reload reaches
                    // that point without an exception.
                    isFirstUpdate = true;

                    #region UPDATE_OPC_SETTINGS____________________________________________________________________________________________________________     
                    //Level of detail of the Log
                    LOGdetail = XMLInterface.objSettings.enumLogDetail;
                    // Maps the log detail level read from the XML to the text shown in the combo
                    // box and logs the change. A level that matches none of the three leaves the
                    // combo text unchanged.
                    if (LOGdetail == enumLOGdetail.Low)
                    {
                        GUI_comboBox_Detail_LOG.Text = "LOW";
                        OPC_LOG(enumImageLOG.Info, "Milestone", "Changed the level of detail of the Log: LOW detail.");
                    }
                    else if (LOGdetail == enumLOGdetail.Medium)
                    {
                        GUI_comboBox_Detail_LOG.Text = "MEDIUM";
                        OPC_LOG(enumImageLOG.Info, "Milestone", "Changed the level of detail of the Log: MEDIUM detail.");
                    }
                    // This is a separate if, not an else-if, but the level can hold only one
                    // value, so at most one of the three texts is applied.
                    if (LOGdetail == enumLOGdetail.High)
                    {
                        GUI_comboBox_Detail_LOG.Text = "HIGH";
                        OPC_LOG(enumImageLOG.Info, "Milestone", "Changed the level of detail of the Log: HIGH detail.");
                    }
                    // The confirmation that settings were loaded is written only at HIGH detail.
                    if (LOGdetail == enumLOGdetail.High) OPC_LOG(enumImageLOG.Info, "Milestone", "Loaded and initialized: SETTINGS, successfully.");

                    // Last date update
                    OPCInterface.dateXMLUploaded = XMLInterface.dateXMLUploaded;
                    // Full path name contains the xml file
                    OPCInterface.strPathXMLFile = XMLInterface.strPathXMLFile;

                    // Host's name
                    OPCInterface.HostName = Dns.GetHostName();
                    // Host's IP address
                    OPCInterface.HostIP = Dns.GetHostAddresses(Dns.GetHostName());
                    // Stores the first IPv4 address returned for the host name. If the host has no
                    // IPv4 address, HostIPaddress keeps whatever value it held before this call.
                    foreach (IPAddress address in OPCInterface.HostIP)
                    {
                        // Compares enum names as strings. Both AddressFamily.InterNetwork and
                        // ProtocolFamily.InterNetwork render as "InterNetwork", so only IPv4
                        // addresses match and IPv6 entries are skipped.
                        if (address.AddressFamily.ToString() == ProtocolFamily.InterNetwork.ToString())
                        {
                            OPCInterface.HostIPaddress = address.ToString();
                            break;
                        }
                    }

                    // Update settings
                    OPCInterface.objSettings = new OPC_Settings(
                        XMLInterface.objSettings.strReconnectionFrequency,
                        XMLInterface.objSettings.strStatusUpdate_ms,
                        XMLInterface.objSettings.strCSVexportDelimiter,
                        XMLInterface.objSettings.strExport_Full,
                        XMLInterface.objSettings.strAutomaticCommandReset_Sec);
                    // Update OPC property
                    OPCInterface.objOPC_Property = new OPC_Property(
                        XMLInterface.objOPC_Property.strDelimiter,
                        XMLInterface.objOPC_Property.strOPC_name,
                        XMLInterface.objOPC_Property.strOPC_description);
                    // Update OPC Filter items displayed
                    if (OPCInterface.objFilterItemsDisplayed != null)
                    {
                        // Only checked when a filter from an earlier load exists. Any flag that
                        // differs between the live filter and the freshly loaded XML sets
                        // isFirstUpdate, so the tags are rebuilt. The check also reads
                        // objFilterEventsEnabled, so it expects that object to be set whenever
                        // objFilterItemsDisplayed is.
                        if (OPCInterface.objFilterItemsDisplayed.isTriggerEventEnabled != XMLInterface.objFilterItemsDisplayed.getIsTriggerEventDisplayed() ||
                            OPCInterface.objFilterItemsDisplayed.isRecordingServerEnabled != XMLInterface.objFilterItemsDisplayed.getIsRecordingServerDisplayed() ||
                            OPCInterface.objFilterItemsDisplayed.isSpeakerDisplayed != XMLInterface.objFilterItemsDisplayed.getIsSpeakerDisplayed() ||
                            OPCInterface.objFilterItemsDisplayed.isOutputDisplayed != XMLInterface.objFilterItemsDisplayed.getIsOutputDisplayed() ||
                            OPCInterface.objFilterItemsDisplayed.isCameraDisplayed != XMLInterface.objFilterItemsDisplayed.getIsCameraDisplayed() ||
                            OPCInterface.objFilterItemsDisplayed.isMicrophoneDisplayed != XMLInterface.objFilterItemsDisplayed.getIsMicrophoneDisplayed() ||
                            OPCInterface.objFilterItemsDisplayed.isInputDisplayed != XMLInterface.objFilterItemsDisplayed.getIsInputDisplayed() ||
                            OPCInterface.objFilterEventsEnabled.isCameraRecordingEventEnabled != XMLInterface.objFilterEventsEnabled.getIsCameraRecordingEventEnabled() ||
                            OPCInterface.objFilterEventsEnabled.isCameraMotionDetectorEventEnabled != XMLInterface.objFilterEventsEnabled.getIsCameraMotionDetectorEventEnabled() ||
                            OPCInterface.objFilterEventsEnabled.isCameraPtzEventEnabled != XMLInterface.objFilterEventsEnabled.getIsCameraPtzEventEnabled())
                            isFirstUpdate = true;
                    }
                    // The constructor arguments run trigger event, recording server, speaker,
                    // output, microphone, input, camera. Camera comes last, after input, so keep
                    // this order if the constructor changes.
                    OPCInterface.objFilterItemsDisplayed = new OPC_FilterItemsDisplayed(
                        XMLInterface.objFilterItemsDisplayed.strTriggerEventDisplayed,
                        XMLInterface.objFilterItemsDisplayed.strRecordingServerDisplayed,
                        XMLInterface.objFilterItemsDisplayed.strSpeakerDisplayed,
                        XMLInterface.objFilterItemsDisplayed.strOutputDisplayed,
                        XMLInterface.objFilterItemsDisplayed.strMicrophoneDisplayed,
                        XMLInterface.objFilterItemsDisplayed.strInputDisplayed,
                        XMLInterface.objFilterItemsDisplayed.strCameraDisplayed);
                    // Replaced in the same way as the display filter, from the three event-enable
                    // strings in the XML.
                    OPCInterface.objFilterEventsEnabled = new OPC_FilterEventsEnabled(
                        XMLInterface.objFilterEventsEnabled.strCameraRecordingEventEnabled,
                        XMLInterface.objFilterEventsEnabled.strCameraMotionDetectorEventEnabled,
                        XMLInterface.objFilterEventsEnabled.strCameraPtzEventEnabled);
                    // Booleans format as True/False. With the trigger event off and the recording
                    // server on, the text is "Objects monitored: TRIGGER EVENT [False] RECORDING
                    // SERVER [True]".
                    string strLOGmessage1 = string.Format(
                        "Objects monitored: " +
                        "TRIGGER EVENT [{0}] " +
                        "RECORDING SERVER [{1}]", 
                        OPCInterface.objFilterItemsDisplayed.isTriggerEventEnabled,
                        OPCInterface.objFilterItemsDisplayed.isRecordingServerEnabled);
                    string strLOGmessage2 = string.Format("(" +
                        "SPEAKER [{0}]; " +
                        "OUTPUT [{1}]; " +
                        "CAMERA [{2}]; " +
                        "MICROPHONE [{3}]; " +
                        "INPUT [{4}])", 
                        OPCInterface.objFilterItemsDisplayed.isSpeakerDisplayed,
                        OPCInterface.objFilterItemsDisplayed.isOutputDisplayed,
                        OPCInterface.objFilterItemsDisplayed.isCameraDisplayed,
                        OPCInterface.objFilterItemsDisplayed.isMicrophoneDisplayed,
                        OPCInterface.objFilterItemsDisplayed.isInputDisplayed);
                    string strLOGmessage12 = strLOGmessage1;
                    // The per-device flags are added only when recording server monitoring is on.
                    // Example: "…RECORDING SERVER [True]: (SPEAKER [False]; OUTPUT [False]; CAMERA
                    // [True]; MICROPHONE [False]; INPUT [False])".
                    if (OPCInterface.objFilterItemsDisplayed.isRecordingServerEnabled)
                    {
                        strLOGmessage12 = string.Format(
                            "{0}: {1}", 
                            strLOGmessage1,
                            strLOGmessage2);
                    }
                    OPC_LOG(enumImageLOG.Info, "Milestone", strLOGmessage12);
                    // Treated as having nothing to monitor in two cases. The first is when neither
                    // trigger events nor recording servers are enabled. The second is when
                    // recording servers are enabled but every device type is off. Screens have no
                    // flag here, so they don't count as a monitored device.
                    if ((OPCInterface.objFilterItemsDisplayed.isTriggerEventEnabled == false &&
                        OPCInterface.objFilterItemsDisplayed.isRecordingServerEnabled == false) ||
                        (OPCInterface.objFilterItemsDisplayed.isTriggerEventEnabled == false &&
                        OPCInterface.objFilterItemsDisplayed.isRecordingServerEnabled == true &&
                        OPCInterface.objFilterItemsDisplayed.isSpeakerDisplayed == false &&
                        OPCInterface.objFilterItemsDisplayed.isOutputDisplayed == false &&
                        OPCInterface.objFilterItemsDisplayed.isCameraDisplayed == false &&
                        OPCInterface.objFilterItemsDisplayed.isMicrophoneDisplayed == false &&
                        OPCInterface.objFilterItemsDisplayed.isInputDisplayed == false))
                    {
                        OPC_LOG(enumImageLOG.Error, "Milestone", "No device has been configured to be monitored. Is automatically set camera monitoring.");
                        // Modal dialog that blocks the calling thread until the user presses OK.
                        // The reload, and the timers stopped earlier, wait until then.
                        MessageBox.Show(
                            "No device has been configured to be monitored. Is automatically set camera monitoring.",
                            "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        // Forces recording server and camera monitoring on in both the XML model
                        // and the live OPC filter. Later reads from either object then agree. The
                        // other device flags are left as they were.
                        XMLInterface.objFilterItemsDisplayed.strRecordingServerDisplayed = "true";
                        OPCInterface.objFilterItemsDisplayed.isRecordingServerEnabled = true;
                        XMLInterface.objFilterItemsDisplayed.strCameraDisplayed = "true";
                        OPCInterface.objFilterItemsDisplayed.isCameraDisplayed = true;
                        // Rebuilds both log texts from the forced flags. The log then records the
                        // effective state rather than the empty configuration that caused the
                        // error.
                        strLOGmessage1 = string.Format(
                        "Objects monitored: " +
                        "TRIGGER EVENT [{0}] " +
                        "RECORDING SERVER [{1}]",
                        OPCInterface.objFilterItemsDisplayed.isTriggerEventEnabled,
                        OPCInterface.objFilterItemsDisplayed.isRecordingServerEnabled);
                        strLOGmessage2 = string.Format("(" +
                            "SPEAKER [{0}]; " +
                            "OUTPUT [{1}]; " +
                            "CAMERA [{2}]; " +
                            "MICROPHONE [{3}]; " +
                            "INPUT [{4}])",
                            OPCInterface.objFilterItemsDisplayed.isSpeakerDisplayed,
                            OPCInterface.objFilterItemsDisplayed.isOutputDisplayed,
                            OPCInterface.objFilterItemsDisplayed.isCameraDisplayed,
                            OPCInterface.objFilterItemsDisplayed.isMicrophoneDisplayed,
                            OPCInterface.objFilterItemsDisplayed.isInputDisplayed);
                        strLOGmessage12 = strLOGmessage1;
                        if (OPCInterface.objFilterItemsDisplayed.isRecordingServerEnabled)
                        {
                            strLOGmessage12 = string.Format(
                                "{0}: {1}",
                                strLOGmessage1,
                                strLOGmessage2);
                        }
                        OPC_LOG(enumImageLOG.Info, "Milestone", strLOGmessage12);
                    }
                    #endregion
                    #region UPDATE_OPC_GATEWAY_____________________________________________________________________________________________________________  
                    // The incremental path runs only when OPC_FirstAccess and isFirstUpdate are
                    // both false. Otherwise the else branch discards every gateway and rebuilds
                    // them from the XML.
                    if (OPC_FirstAccess == false && isFirstUpdate == false)
                    {
                        for (int iGateway = 0; iGateway < XMLInterface.listGateway.Count; iGateway++)
                        {
                            // Matches gateways by index, so the OPC list must hold at least as
                            // many gateways as the XML list. A change in connection type, IP, user
                            // name or password triggers a full re-initialisation of that gateway.
                            // Convert.ToInt16 throws on a non-numeric connection type, and that
                            // exception reaches the outer catch.
                            if (System.Convert.ToInt16(XMLInterface.listGateway[iGateway].strConnectionType) != OPCInterface.listGateway[iGateway].intConnectionType ||
                                XMLInterface.listGateway[iGateway].strIP != OPCInterface.listGateway[iGateway].strIP_without_Path ||
                                XMLInterface.listGateway[iGateway].strUserName != OPCInterface.listGateway[iGateway].strUserName ||
                                XMLInterface.listGateway[iGateway].strPassword != OPCInterface.listGateway[iGateway].strPassword)
                            {
                                try
                                {
                                    Boolean isConfiguredFromXML = true;
                                    // A gateway whose description is exactly "EXAMPLE" is
                                    // re-initialised as not configured from the XML. Every other
                                    // description counts as configured.
                                    if (XMLInterface.listGateway[iGateway].strDescription == "EXAMPLE")
                                    {
                                        isConfiguredFromXML = false;
                                    }

                                    // Re-initialises the gateway from the raw XML strings,
                                    // including the ID, description and auto-alignment setting
                                    // that the other branch sets one by one.
                                    OPCInterface.listGateway[iGateway].UpdateInit(isConfiguredFromXML,
                                        XMLInterface.listGateway[iGateway].strID,
                                        XMLInterface.listGateway[iGateway].strDescription,
                                        XMLInterface.listGateway[iGateway].strIP,
                                        XMLInterface.listGateway[iGateway].strConnectionType,
                                        XMLInterface.listGateway[iGateway].strUserName,
                                        XMLInterface.listGateway[iGateway].strPassword,
                                        XMLInterface.listGateway[iGateway].strAutoAlignment);

                                    #region UPDATE_OPC_ENTITY____________________________________________________________________________________________________
                                    // Runs over every OPC gateway, not only the changed one, and
                                    // refreshes their entity lists from the shared XML object
                                    // lists.
                                    for (int iOPCGateway = 0; iOPCGateway < OPCInterface.listGateway.Count; iOPCGateway++)
                                    {
                                        int k = 0;
                                        int iListObjectCameraCount = XMLInterface.listObjectsCamera.Count;
                                        int iListObjectInputCount = XMLInterface.listObjectsInput.Count;
                                        int iListObjectMicrophoneCount = XMLInterface.listObjectsMicrophone.Count;
                                        int iListObjectOutputCount = XMLInterface.listObjectsOutput.Count;
                                        int iListObjectScreenCount = XMLInterface.listObjectsScreen.Count;
                                        int iListObjectServerCount = XMLInterface.listObjectsServer.Count;
                                        int iListObjectSpeakerCount = XMLInterface.listObjectsSpeaker.Count;
                                        int iListObjectTriggerEventCount = XMLInterface.listObjectsTriggerEvent.Count;
                                        int iListObjectUnknownCount = XMLInterface.listObjectsUnknown.Count;
                                        // The bound is the total number of XML objects across all
                                        // nine types. Each pass appends that many new entities,
                                        // numbered 0 upward, to the gateway at index iGateway.
                                        for (int i = 0; i < iListObjectCameraCount + iListObjectInputCount + iListObjectMicrophoneCount + iListObjectOutputCount + iListObjectScreenCount + iListObjectServerCount + iListObjectSpeakerCount + iListObjectTriggerEventCount + iListObjectUnknownCount; i++)
                                        {
                                            OPCInterface.listGateway[iGateway].listEntity.Add(new OPC_Entity((Int32)i));
                                        }
                                        // Size of the entity list captured once, before the type
                                        // loops. The k < iOPCListEntityCount guards below skip any
                                        // write past this count, while k keeps counting.
                                        int iOPCListEntityCount = OPCInterface.listGateway[iOPCGateway].listEntity.Count;
                                        //______ UPDATE OPC CAMERA ______
                                        for (int i = 0; i < iListObjectCameraCount; i++)
                                        {
                                            // k is a running slot index shared by all nine type
                                            // loops. Each type fills the slots that follow the
                                            // previous type's, and the guard drops objects that
                                            // have no slot.
                                            if (k < iOPCListEntityCount)
                                            {
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intType = enumEntityValueType.Camera;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intID = XMLInterface.listObjectsCamera[i].ID;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].isConfigured = true;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].item = null;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].GUID = new Guid(XMLInterface.listObjectsCamera[i].ObjectID);
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strName = XMLInterface.listObjectsCamera[i].Description;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strRecordingServer = XMLInterface.listObjectsCamera[i].RecordingServer;
                                            }
                                            k++;
                                        }
                                        //______ UPDATE OPC INPUT ______
                                        for (int i = 0; i < iListObjectInputCount; i++)
                                        {
                                            if (k < iOPCListEntityCount)
                                            {
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intType = enumEntityValueType.Input;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intID = XMLInterface.listObjectsInput[i].ID;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].isConfigured = true;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].item = null;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].GUID = new Guid(XMLInterface.listObjectsInput[i].ObjectID);
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strName = XMLInterface.listObjectsInput[i].Description;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strRecordingServer = XMLInterface.listObjectsInput[i].RecordingServer;
                                            }
                                            k++;
                                        }
                                        //______ UPDATE OPC MICROPHONE ______
                                        for (int i = 0; i < iListObjectMicrophoneCount; i++)
                                        {
                                            if (k < iOPCListEntityCount)
                                            {
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intType = enumEntityValueType.Microphone;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intID = XMLInterface.listObjectsMicrophone[i].ID;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].isConfigured = true;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].item = null;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].GUID = new Guid(XMLInterface.listObjectsMicrophone[i].ObjectID);
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strName = XMLInterface.listObjectsMicrophone[i].Description;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strRecordingServer = XMLInterface.listObjectsMicrophone[i].RecordingServer;
                                            }
                                            k++;
                                        }
                                        //______ UPDATE OPC OUTPUT ______
                                        for (int i = 0; i < iListObjectOutputCount; i++)
                                        {
                                            if (k < iOPCListEntityCount)
                                            {
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intType = enumEntityValueType.Output;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intID = XMLInterface.listObjectsOutput[i].ID;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].isConfigured = true;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].item = null;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].GUID = new Guid(XMLInterface.listObjectsOutput[i].ObjectID);
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strName = XMLInterface.listObjectsOutput[i].Description;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strRecordingServer = XMLInterface.listObjectsOutput[i].RecordingServer;
                                            }
                                            k++;
                                        }
                                        //______ UPDATE OPC SCREEN ______
                                        for (int i = 0; i < iListObjectScreenCount; i++)
                                        {
                                            if (k < iOPCListEntityCount)
                                            {
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intType = enumEntityValueType.Screen;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intID = XMLInterface.listObjectsScreen[i].ID;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].isConfigured = true;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].item = null;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].GUID = new Guid(XMLInterface.listObjectsScreen[i].ObjectID);
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strName = XMLInterface.listObjectsScreen[i].Description;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strRecordingServer = XMLInterface.listObjectsScreen[i].RecordingServer;
                                            }
                                            k++;
                                        }
                                        //______ UPDATE OPC SERVER ______
                                        for (int i = 0; i < iListObjectServerCount; i++)
                                        {
                                            if (k < iOPCListEntityCount)
                                            {
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intType = enumEntityValueType.Server;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intID = XMLInterface.listObjectsServer[i].ID;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].isConfigured = true;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].item = null;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].GUID = new Guid(XMLInterface.listObjectsServer[i].ObjectID);
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strName = XMLInterface.listObjectsServer[i].Description;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strRecordingServer = XMLInterface.listObjectsServer[i].RecordingServer;
                                            }
                                            k++;
                                        }
                                        //______ UPDATE OPC SPEAKER ______
                                        for (int i = 0; i < iListObjectSpeakerCount; i++)
                                        {
                                            if (k < iOPCListEntityCount)
                                            {
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intType = enumEntityValueType.Speaker;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intID = XMLInterface.listObjectsSpeaker[i].ID;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].isConfigured = true;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].item = null;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].GUID = new Guid(XMLInterface.listObjectsSpeaker[i].ObjectID);
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strName = XMLInterface.listObjectsSpeaker[i].Description;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strRecordingServer = XMLInterface.listObjectsSpeaker[i].RecordingServer;
                                            }
                                            k++;
                                        }
                                        //______ UPDATE OPC SERVER TRIGGER EVENT ______
                                        for (int i = 0; i < iListObjectTriggerEventCount; i++)
                                        {
                                            if (k < iOPCListEntityCount)
                                            {
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intType = enumEntityValueType.TriggerEvent;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intID = XMLInterface.listObjectsTriggerEvent[i].ID;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].isConfigured = true;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].item = null;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].GUID = new Guid(XMLInterface.listObjectsTriggerEvent[i].ObjectID);
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strName = XMLInterface.listObjectsTriggerEvent[i].Description;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strRecordingServer = XMLInterface.listObjectsTriggerEvent[i].RecordingServer;
                                            }
                                            k++;
                                        }
                                        //______ UPDATE OPC UNKNOWN TYPE ______
                                        for (int i = 0; i < iListObjectUnknownCount; i++)
                                        {
                                            if (k < iOPCListEntityCount)
                                            {
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intType = enumEntityValueType.Unknown;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intID = XMLInterface.listObjectsUnknown[i].ID;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].isConfigured = true;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].item = null;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].GUID = new Guid(XMLInterface.listObjectsUnknown[i].ObjectID);
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strName = XMLInterface.listObjectsUnknown[i].Description;
                                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strRecordingServer = XMLInterface.listObjectsUnknown[i].RecordingServer;
                                            }
                                            k++;
                                        }
                                    }
                                    #endregion

                                    // OPC GATEWAY: "UPDATE LAST DATE UPDATE"
                                    OPCInterface.listGateway[iGateway].dateLastUpdate = System.DateTime.Now;
                                    // Stamps the gateway with the local time of this refresh and
                                    // marks the reload for a full tag rebuild.
                                    isFirstUpdate = true;
                                }
                                catch (Exception ex)
                                {
                                    // Only the message is logged. The loop goes on with the next
                                    // gateway, so one bad gateway doesn't stop the others from
                                    // being updated.
                                    OPC_LOG(enumImageLOG.Error, "Milestone", ex.Message);
                                }
                            }
                            else
                            {
                                // The connection data is unchanged, so only identity fields are
                                // refreshed. An "EXAMPLE" description marks the gateway as not
                                // configured, except at index 0, which stays configured.
                                enumGatewayConfigured isConfiguredFromXMLNew = enumGatewayConfigured.Configured;
                                if (XMLInterface.listGateway[iGateway].strDescription == "EXAMPLE" &&
                                    iGateway != 0)
                                {
                                    isConfiguredFromXMLNew = enumGatewayConfigured.NotConfigured;
                                }

                                // Convert.ToInt16 throws on a non-numeric or out-of-range ID,
                                // which ends the reload through the outer catch.
                                OPCInterface.listGateway[iGateway].intID = System.Convert.ToInt16(XMLInterface.listGateway[iGateway].strID);
                                OPCInterface.listGateway[iGateway].IsConfiguredFromXML = isConfiguredFromXMLNew;
                                OPCInterface.listGateway[iGateway].strDescription = XMLInterface.listGateway[iGateway].strDescription;
                                // Auto-alignment is passed as the raw XML string, and
                                // setAutoAlignment interprets it.
                                OPCInterface.listGateway[iGateway].setAutoAlignment(XMLInterface.listGateway[iGateway].strAutoAlignment);
                                // OPC GATEWAY: "UPDATE LAST DATE UPDATE"
                                OPCInterface.listGateway[iGateway].dateLastUpdate = System.DateTime.Now;
                            }
                        }
                    }
                    else
                    {
                        // Full rebuild. Existing gateways are dropped and one new gateway is
                        // inserted per XML gateway, in the same order, so OPC and XML gateways
                        // share indices afterwards.
                        OPCInterface.listGateway.Clear();
                        for (int iGateway = 0; iGateway < XMLInterface.listGateway.Count; iGateway++)
                        {
                            // One gateway is inserted per XML gateway, in order.
                            OPC_InsertNewGateway(iGateway);
                        }

                        #region UPDATE_OPC_ENTITY ON NEW OPC GATEWAY
                        // Every gateway receives the same entity list, built from the global XML
                        // object lists. The types come in a fixed order: camera, input,
                        // microphone, output, screen, server, speaker, trigger event, unknown.
                        // Example: 2 cameras, 1 input and 3 outputs produce cameras at 0 and 1,
                        // the input at 2 and the outputs at 3 to 5.
                        for (int iOPCGateway = 0; iOPCGateway < OPCInterface.listGateway.Count; iOPCGateway++)
                        {
                            int k = 0;
                            int iListObjectCameraCount = XMLInterface.listObjectsCamera.Count;
                            int iListObjectInputCount = XMLInterface.listObjectsInput.Count;
                            int iListObjectMicrophoneCount = XMLInterface.listObjectsMicrophone.Count;
                            int iListObjectOutputCount = XMLInterface.listObjectsOutput.Count;
                            int iListObjectScreenCount = XMLInterface.listObjectsScreen.Count;
                            int iListObjectServerCount = XMLInterface.listObjectsServer.Count;
                            int iListObjectSpeakerCount = XMLInterface.listObjectsSpeaker.Count;
                            int iListObjectTriggerEventCount = XMLInterface.listObjectsTriggerEvent.Count;
                            int iListObjectUnknownCount = XMLInterface.listObjectsUnknown.Count;
                            //______ UPDATE OPC CAMERA ______
                            for (int i = 0; i < iListObjectCameraCount; i++)
                            {
                                // The entity created with index k is then addressed as
                                // listEntity[k]. This relies on the new gateway's entity list
                                // starting empty, so that each appended entity lands at position
                                // k.
                                OPCInterface.listGateway[iOPCGateway].listEntity.Add(new OPC_Entity(k));
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intType = enumEntityValueType.Camera;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intID = XMLInterface.listObjectsCamera[i].ID;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].isConfigured = true;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].item = null;
                                // new Guid throws FormatException if ObjectID is not a valid GUID
                                // string. That exception ends the whole reload through the outer
                                // catch, leaving the gateway partly filled.
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].GUID = new Guid(XMLInterface.listObjectsCamera[i].ObjectID);
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strName = XMLInterface.listObjectsCamera[i].Description;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strRecordingServer = XMLInterface.listObjectsCamera[i].RecordingServer;
                                k++;
                            }
                            //______ UPDATE OPC INPUT ______
                            for (int i = 0; i < iListObjectInputCount; i++)
                            {
                                OPCInterface.listGateway[iOPCGateway].listEntity.Add(new OPC_Entity(k));
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intType = enumEntityValueType.Input;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intID = XMLInterface.listObjectsInput[i].ID;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].isConfigured = true;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].item = null;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].GUID = new Guid(XMLInterface.listObjectsInput[i].ObjectID);
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strName = XMLInterface.listObjectsInput[i].Description;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strRecordingServer = XMLInterface.listObjectsInput[i].RecordingServer;
                                k++;
                            }
                            //______ UPDATE OPC MICROPHONE ______
                            for (int i = 0; i < iListObjectMicrophoneCount; i++)
                            {
                                OPCInterface.listGateway[iOPCGateway].listEntity.Add(new OPC_Entity(k));
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intType = enumEntityValueType.Microphone;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intID = XMLInterface.listObjectsMicrophone[i].ID;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].isConfigured = true;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].item = null;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].GUID = new Guid(XMLInterface.listObjectsMicrophone[i].ObjectID);
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strName = XMLInterface.listObjectsMicrophone[i].Description;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strRecordingServer = XMLInterface.listObjectsMicrophone[i].RecordingServer;
                                k++;
                            }
                            //______ UPDATE OPC OUTPUT ______
                            for (int i = 0; i < iListObjectOutputCount; i++)
                            {
                                OPCInterface.listGateway[iOPCGateway].listEntity.Add(new OPC_Entity(k));
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intType = enumEntityValueType.Output;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intID = XMLInterface.listObjectsOutput[i].ID;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].isConfigured = true;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].item = null;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].GUID = new Guid(XMLInterface.listObjectsOutput[i].ObjectID);
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strName = XMLInterface.listObjectsOutput[i].Description;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strRecordingServer = XMLInterface.listObjectsOutput[i].RecordingServer;
                                k++;
                            }
                            //______ UPDATE OPC SCREEN ______
                            for (int i = 0; i < iListObjectScreenCount; i++)
                            {
                                OPCInterface.listGateway[iOPCGateway].listEntity.Add(new OPC_Entity(k));
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intType = enumEntityValueType.Screen;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intID = XMLInterface.listObjectsScreen[i].ID;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].isConfigured = true;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].item = null;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].GUID = new Guid(XMLInterface.listObjectsScreen[i].ObjectID);
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strName = XMLInterface.listObjectsScreen[i].Description;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strRecordingServer = XMLInterface.listObjectsScreen[i].RecordingServer;
                                k++;
                            }
                            //______ UPDATE OPC SERVER ______
                            for (int i = 0; i < iListObjectServerCount; i++)
                            {
                                OPCInterface.listGateway[iOPCGateway].listEntity.Add(new OPC_Entity(k));
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intType = enumEntityValueType.Server;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intID = XMLInterface.listObjectsServer[i].ID;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].isConfigured = true;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].item = null;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].GUID = new Guid(XMLInterface.listObjectsServer[i].ObjectID);
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strName = XMLInterface.listObjectsServer[i].Description;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strRecordingServer = XMLInterface.listObjectsServer[i].RecordingServer;
                                k++;
                            }
                            //______ UPDATE OPC SPEAKER ______
                            for (int i = 0; i < iListObjectSpeakerCount; i++)
                            {
                                OPCInterface.listGateway[iOPCGateway].listEntity.Add(new OPC_Entity(k));
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intType = enumEntityValueType.Speaker;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intID = XMLInterface.listObjectsSpeaker[i].ID;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].isConfigured = true;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].item = null;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].GUID = new Guid(XMLInterface.listObjectsSpeaker[i].ObjectID);
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strName = XMLInterface.listObjectsSpeaker[i].Description;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strRecordingServer = XMLInterface.listObjectsSpeaker[i].RecordingServer;
                                k++;
                            }
                            //______ UPDATE OPC SERVER TRIGGER EVENT ______
                            for (int i = 0; i < iListObjectTriggerEventCount; i++)
                            {
                                OPCInterface.listGateway[iOPCGateway].listEntity.Add(new OPC_Entity(k));
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intType = enumEntityValueType.TriggerEvent;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intID = XMLInterface.listObjectsTriggerEvent[i].ID;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].isConfigured = true;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].item = null;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].GUID = new Guid(XMLInterface.listObjectsTriggerEvent[i].ObjectID);
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strName = XMLInterface.listObjectsTriggerEvent[i].Description;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strRecordingServer = XMLInterface.listObjectsTriggerEvent[i].RecordingServer;
                                k++;
                            }
                            //______ UPDATE OPC UNKNOWN TYPE ______
                            for (int i = 0; i < iListObjectUnknownCount; i++)
                            {
                                OPCInterface.listGateway[iOPCGateway].listEntity.Add(new OPC_Entity(k));
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intType = enumEntityValueType.Unknown;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].intID = XMLInterface.listObjectsUnknown[i].ID;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].isConfigured = true;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].item = null;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].GUID = new Guid(XMLInterface.listObjectsUnknown[i].ObjectID);
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strName = XMLInterface.listObjectsUnknown[i].Description;
                                OPCInterface.listGateway[iOPCGateway].listEntity[k].strRecordingServer = XMLInterface.listObjectsUnknown[i].RecordingServer;
                                k++;
                            }
                        }
                        #endregion
                    }


                    // Reads XML gateway 0 outside the inner try, so an XML file with no gateway
                    // fails the whole reload. For each XML recording server, a matching live
                    // recording server on OPC gateway 0 sets isFirstUpdate, whether the XML entry
                    // is enabled or not.
                    foreach (XML_RecordingServer xmlRS in XMLInterface.listGateway[0].listRecordingServers)
                    {
                        try
                        {
                            // Matches on the string form of the Milestone object ID. Guid.ToString
                            // yields lowercase hex with dashes, so an ObjectID written in
                            // uppercase or another GUID format finds no match.
                            OPC_RecordingServer rs = OPCInterface.listGateway[0].recordingServer.Where(
                                r => r.itemRecorder.FQID.ObjectId.ToString() == xmlRS.ObjectID).FirstOrDefault();
                            if (xmlRS.Enabled == true)
                            {
                                if (rs != null)
                                {
                                    isFirstUpdate = true;
                                }
                            }
                            else
                            {
                                if (rs != null)
                                {
                                    isFirstUpdate = true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A missing OPC gateway 0 or a recorder without an item throws here.
                            // The error is logged for that server only and the loop goes on.
                            OPC_LOG(enumImageLOG.Error, "OPC Server",
                                "Check recording server failed: " + ex.ToString());
                        }
                    }

                    Boolean isTCPEnableChanged = false;
                    Boolean isTCPPortChanged = false;
                    // Compares the live TCP detector with the XML to learn whether the listener
                    // has to be restarted. The flags are computed here because the live object is
                    // replaced just below.
                    if (OPCInterface.objTCPDetector != null)
                    {
                        if (OPCInterface.objTCPDetector.isEnable != XMLInterface.objTCPDetector.getEnable())
                        {
                            OPCInterface.objTCPDetector.isEnable = XMLInterface.objTCPDetector.getEnable();
                            isTCPEnableChanged = true;
                        }
                        else
                        {
                            isTCPEnableChanged = false;
                        }


                        // Convert.ToInt32 throws on a non-numeric port string, which aborts the
                        // reload through the outer catch before the listener is touched.
                        if (OPCInterface.objTCPDetector.intPort != System.Convert.ToInt32(XMLInterface.objTCPDetector.strPort))
                        {
                            OPCInterface.objTCPDetector.intPort = System.Convert.ToInt32(XMLInterface.objTCPDetector.strPort);
                            isTCPPortChanged = true;
                        }
                        else
                        {
                            isTCPPortChanged = false;
                        }
                    }
                    else
                    {
                        // With no live detector yet, both flags are treated as changed. That only
                        // matters if a listener already exists, which then gets restarted.
                        isTCPEnableChanged = true;
                        isTCPPortChanged = true;
                    }
                    // The detector is always replaced with a new one built from the XML, even when
                    // nothing changed. Only the flags above record whether a change took place.
                    OPCInterface.objTCPDetector = new OPC_TCPDetector(
                        XMLInterface.objTCPDetector.getEnable(),
                        XMLInterface.objTCPDetector.strID,
                        XMLInterface.objTCPDetector.strPort);

                    // Points CRYInterface at the same XML file that was just loaded.
                    CRYInterface.SetPath(XMLInterface.strPathXMLFile);

                    // Enabled: the server is started when no listener exists yet. An existing
                    // listener is restarted only if the port or the enable state changed, so an
                    // unchanged configuration keeps the current connections.
                    if (OPCInterface.objTCPDetector.isEnable == true)
                    {
                        if (this.S4S_Host_TCP_Listener == null)
                        {
                            this.S4S_Host_TCP_Server();
                        }
                        else
                        {
                            // Restart order: abort the listen thread, stop the listener, then
                            // start a new server. After a disable, the stopped listener object is
                            // kept, so enabling again comes through this branch because
                            // isTCPEnableChanged is true.
                            if (isTCPPortChanged == true || isTCPEnableChanged == true)
                            {
                                if (this.S4S_Host_TCP_listenThread != null)
                                {
                                    if (this.S4S_Host_TCP_listenThread.IsAlive)
                                    {
                                        this.S4S_Host_TCP_listenThread.Abort();
                                    }
                                }
                                this.S4S_Host_TCP_Listener.Stop();
                                this.S4S_Host_TCP_Server();
                            }
                        }
                    }
                    else
                    {
                        // Disabled: the listen and client threads are aborted and the listener is
                        // stopped. The listener reference is kept rather than set to null.
                        if (this.S4S_Host_TCP_listenThread != null)
                        {
                            if (this.S4S_Host_TCP_listenThread.IsAlive)
                            {
                                this.S4S_Host_TCP_listenThread.Abort();
                            }
                        }
                        if (this.S4S_Host_clientThread != null)
                        {
                            if (this.S4S_Host_clientThread.IsAlive)
                            {
                                this.S4S_Host_clientThread.Abort();
                            }
                        }
                        if (this.S4S_Host_TCP_Listener != null)
                        {
                            this.S4S_Host_TCP_Listener.Stop();
                        }
                    }

                    #endregion

                    // The GUI and trigger-reset timers tick every 1000 ms. The connection and
                    // status timers take their intervals from the settings object that was rebuilt
                    // above from the XML.
                    GUI_Timer_GUI.Interval = 1000;
                    GUI_Timer_Connection.Interval = OPCInterface.objSettings.intReconnectionFrequency;
                    GUI_Timer_Status.Interval = OPCInterface.objSettings.intStatusUpdate_ms;
                    timer_TriggerEventReset.Interval = 1000;

                    timer_TriggerEventReset.Start();

                    // The order matters. Connections are closed before the tags are deleted, the
                    // tags are recreated before the tree view is built from them, and the tray
                    // icon is set to play in between.
                    if (isFirstUpdate == true)
                    {
                        MILESTONE_DisconnectAll();
                        OPC_Disconnect();
                        OPC_Tags_Delete();
                        OPC_Tags_Maker(true, false);
                        GUI_setIconTrayState(enumIconTrayState.play);
                        OPC_TreeView_Maker();
                    }
                    GUI_label_StatusPathConfiguration.ForeColor = System.Drawing.Color.Chartreuse;
                    GUI_label_StatusPathConfiguration.Text = "Loaded";
                    // OPC SERVER: "UPDATE PATH"
                    var strPath = XMLInterface.strPathXMLFile;
                    // LastIndexOf returns -1 when the path has no backslash, and Substring(0) then
                    // shows the whole path. Example: "C:\cfg\opc.xml" gives 6, so the label shows
                    // "opc.xml". A path whose only backslash is at index 0 is shown in full, and
                    // the tooltip always carries the full path.
                    var strPathShort = strPath.LastIndexOf(@"\");
                    if (strPathShort != 0) GUI_label_PathConfiguration.Text = strPath.Substring(strPathShort + 1);
                    else GUI_label_PathConfiguration.Text = strPath;
                    GUI_toolTip1.SetToolTip(this.GUI_label_PathConfiguration, strPath);
                    GUI_Timer_GUI.Start();
                    // Clears lockTimerConnection before the connection timer restarts, so its
                    // first tick is not held back by a lock left over from before the reload.
                    lockTimerConnection = false;
                    GUI_Timer_Connection.Start();
                    GUI_Timer_CommandSend.Start();
                    GUI_Timer_Status.Start();
                    timer_TriggerEventReset.Start();
                    // Refreshes the tree view after all timers are running. This step runs whether
                    // or not the tree was rebuilt above.
                    OPC_TreeView_Update();
                    OPC_LOG(enumImageLOG.Load, "OPC Server",
                        "Update XML data - Completed. XML path:<" + XMLInterface.strPathXMLFile + ">");
                }
                catch (Exception ex)
                {
                    // The full exception text and the XML path are logged and the method returns
                    // false. The timers stopped at the start are not restarted on this path, so
                    // the periodic work stays halted until a later call gets through the restart
                    // block.
                    OPC_LOG(enumImageLOG.Error, "OPC Server",
                    "Update XML data - Failed. XML path:<" + XMLInterface.strPathXMLFile + ">" + ex.ToString());
                    isLoad = false;
                }
            }
            return isLoad;
        }
    }
}
