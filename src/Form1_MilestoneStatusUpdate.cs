/*
 * Polls one recording server of gateway 0 in a loop and mirrors what it reports onto the entities
 * and OPC tags of that gateway. On each pass, if the gateway is connected and the server session
 * is connected, one GetStatus call returns events, a configuration-change flag and per-device
 * status arrays. Events change entity fields directly. The device arrays for speakers, outputs,
 * cameras, microphones and inputs are applied when their display filters allow it. If the session
 * is not connected, the loop restarts it and waits 5000 ms if that fails. A GetStatus failure
 * marks the server disconnected. A reported configuration change with auto alignment enabled
 * starts a data reload and ends the loop.
 */
using System;
using System.Threading;
using System.Xml.Serialization;
using System.Windows.Forms;
namespace OPC_Milestone
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs until _stopThread is true or until a configuration change triggers the automatic
        /// reload. rs selects the entry in recordingServer that this call polls, and the gateway
        /// index is fixed at 0. Every field written here lives in OPCInterface.listGateway[GW] and
        /// is shared with the rest of Form1. Each entity change is written to its field first and
        /// then sent with OPC_TAG_Update, so the tag gets the new value. Nothing is returned.
        /// Results show up only as entity fields, tags, log lines and the tree view refresh.
        /// </summary>
        private void MILESTONE_StatusUpdate(int rs)
        {
            // The same number is passed as the last argument of GetStatus and is used as the
            // Thread.Sleep delay. Thread.Sleep counts in milliseconds, so each wait after a failed
            // session restart, or after an error caught by the outer catch, lasts 5 seconds.
            int timeout = 5000; //TIMEOUT per GET STATUS

            // _stopThread is read only here and in the outer catch. A pass already in progress,
            // including its GetStatus call or a sleep, runs to its end before the loop sees the
            // request to stop.
            while (_stopThread == false)
            {
                // This outer catch keeps the thread running. An exception from indexing listGateway
                // or recordingServer, or from MILESTONE_RestartSession, is logged and the next pass
                // waits the timeout, unless the thread is being stopped.
                try
                {
                    // The gateway index is fixed at 0 and never changes, so every lookup in this
                    // method goes to the first gateway. The same 0 is passed literally to
                    // MILESTONE_Data_Reload further down.
                    int GW = 0;
                        int i = 0;
                        //Verifica la connssione al Milestone System
                        if (OPCInterface.listGateway[GW].intConnectionState == enumGatewayValueConnection.Connected)
                        {
                            if (OPCInterface.listGateway[GW].IsConfiguredFromXML == 0 || i == 0)
                            {
                                // When no client object exists, nothing in this pass runs: no
                                // poll, no session restart and no sleep. The loop then begins its
                                // next pass.
                                if (OPCInterface.listGateway[GW].recordingServer[rs].objClient != null)
                                {
                                    // A connected session goes to the GetStatus path, which ends
                                    // with the continue below. Any other status falls through to
                                    // MILESTONE_RestartSession, and the thread sleeps for the
                                    // timeout only if the status is still not connected after that
                                    // call.
                                    if (OPCInterface.listGateway[GW].recordingServer[rs].status == eRecordingServerStatus.connected)
                                    {
                                        // This try covers the GetStatus call and also the log
                                        // calls before and around it. An exception from any of
                                        // them reaches the catch that marks the server
                                        // disconnected. Failures while applying the result are
                                        // caught by the inner try instead and do not disconnect
                                        // the server.
                                        try
                                        {
                                            // Only the Medium level writes this line before each
                                            // call. High does not match this test, so at High this
                                            // message is skipped and the count summary below is
                                            // written instead.
                                            if (LOGdetail == enumLOGdetail.Medium)
                                            { OPC_LOG(enumImageLOG.Info, "OPC Server", String.Format("RecordingServer[" + OPCInterface.listGateway[GW].recordingServer[rs].itemRecorder.Name + "]: GET STATUS in progress...")); }
                                            //Ottiene Stato del Milestone Server 
                                            VideoOS.Platform.SDK.Proxy.Status2.Status status = OPCInterface.listGateway[GW].recordingServer[rs].objClient.GetStatus(OPCInterface.listGateway[GW].objLoginSettings.Token, OPCInterface.listGateway[GW].recordingServer[rs].objSessionId, timeout);

                                            // The flag is derived only from whether
                                            // ConfigurationChangedStatus is non-null. It is used
                                            // for the High log line alone. The real handling
                                            // further down tests the same property again.
                                            bool isConfigurationChanged = false;
                                            if (status.ConfigurationChangedStatus != null)
                                                isConfigurationChanged = true;
                                            
                                            // At High detail, one line records the length of each
                                            // status array and the configuration flag. This gives
                                            // a record of what each poll returned, even for
                                            // devices whose display filter later skips them.
                                            if (LOGdetail == enumLOGdetail.High)
                                            {
                                                // This try is separate so that a failure while
                                                // building the summary, such as reading Length on an
                                                // array that is not there, is logged as a log error.
                                                // The event and device processing below still runs.
                                                try
                                                {
                                                    OPC_LOG(enumImageLOG.Info, "OPC Server", String.Format("RecordingServer[" + OPCInterface.listGateway[GW].recordingServer[rs].itemRecorder.Name + "]: GET STATUS in elaboration ... [Status.events:{0}, ConfigurationChanged:{1}, Speaker.events:{2}, Output.events:{3}, Camera.events:{4}, Microphone.events:{5}, Input.events:{6}]", status.EventStatusArray.Length, isConfigurationChanged, status.SpeakerDeviceStatusArray.Length, status.OutputDeviceStatusArray.Length, status.CameraDeviceStatusArray.Length, status.MicrophoneDeviceStatusArray.Length, status.InputDeviceStatusArray.Length));
                                                }
                                                catch (Exception e)
                                                {
                                                    OPC_LOG(enumImageLOG.Error, "OPC Server", String.Format("RecordingServer[{0}]: GET STATUS log error. {1}", OPCInterface.listGateway[GW].recordingServer[rs].itemRecorder.Name,e));
                                                }
                                            }
                                            // Exceptions from here to the tree view refresh are
                                            // logged as Get Status Error. The server status is not
                                            // changed, so the next pass polls again over the same
                                            // session.
                                            try
                                            {
                                                // Each event is either one of the built-in types
                                                // listed below, which targets a device entity found
                                                // by SourceId, or is treated as a trigger event
                                                // found by EventId. An empty array moves straight on
                                                // to the configuration check.
                                                foreach (VideoOS.Platform.SDK.Proxy.Status2.EventStatus eventStatus in status.EventStatusArray)
                                                {
                                                    // objEntity is reset for each event, so a value from
                                                    // an earlier event is never reused by a failed
                                                    // lookup.
                                                    OPC_Entity objEntity = null;
                                                    // CompareTo returning 0 means the two IDs are equal.
                                                    // Of the 21 IDs tested here, the LiveClientFeed,
                                                    // Database and ArchiveDisk ones have no branch
                                                    // below. They are logged with the source name and
                                                    // then skipped, and no entity field changes.
                                                    if (VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.PTZManualSessionStarted.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.PTZManualSessionStopped.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.LiveClientFeedRequested.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.LiveClientFeedTerminated.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.MotionStarted.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.MotionStopped.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.RecordingStarted.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.RecordingStopped.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.DatabaseRepair.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.DatabaseDiskFull.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.DatabaseDiskUnavailable.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.DatabaseDiskAvailable.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.ArchiveDiskUnavailable.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.ArchiveDiskAvailable.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.InputActivated.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.InputDeactivated.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.OutputActivated.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.OutputDeactivated.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.CommunicationError.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.CommunicationStarted.CompareTo(eventStatus.EventId) == 0 ||
                                                        VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.CommunicationStopped.CompareTo(eventStatus.EventId) == 0)
                                                    {
                                                        try
                                                        {
                                                            // Built-in events carry the device in SourceId, so
                                                            // the entity is looked up by that GUID. Its index
                                                            // field then addresses the same entity inside
                                                            // listEntity for all the writes below.
                                                            objEntity = OPCInterface.listGateway[GW].getEntityByGuid(eventStatus.SourceId);
                                                            // The log entry carries the event's own Time instead
                                                            // of the current time. It is written before the
                                                            // state change, so the event still appears in the
                                                            // log if the branch below fails silently.
                                                            OPC_LOG(eventStatus.Time, enumImageLOG.Event, "OPC Server", "RecordingServer[" + OPCInterface.listGateway[GW].recordingServer[rs].itemRecorder.Name + "]:  (EVENT) " + objEntity.strName + ": " + MILESTONE_getEventType(eventStatus.EventId.ToString()));
                                                            // The event branches do not check
                                                            // objFilterItemsDisplayed or objFilterEventsEnabled.
                                                            // An event updates its entity even when the matching
                                                            // device type or event kind is filtered out of the
                                                            // status arrays below.
                                                            if (VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.PTZManualSessionStarted.CompareTo(eventStatus.EventId) == 0)
                                                            {
                                                                try
                                                                {
                                                                    // Started is written to the PTZ field and
                                                                    // StartPTZManualSession to intState. The shared
                                                                    // intState then reflects the most recent change of
                                                                    // any kind for this entity.
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intPTZManualSessionStarted = enumEntityValuePTZ.Started;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.StartPTZManualSession;

                                                                    //TAGs-category: Members (category Events)
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intPTZManualSessionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intPTZManualSessionStarted, GW);
                                                                    // intState is pushed last, after the specific tag. A
                                                                    // client reading both therefore sees the specific
                                                                    // value no later than the summary state.
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }
                                                                catch (Exception excp) { ;}
                                                            }
                                                            else if (VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.PTZManualSessionStopped.CompareTo(eventStatus.EventId) == 0)
                                                            {
                                                                try
                                                                {
                                                                    // This branch mirrors the start branch with Stopped
                                                                    // and StopPTZManualSession. Like every branch here,
                                                                    // an exception inside it is swallowed, so the event
                                                                    // log line stays but the tags are left as they were.
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intPTZManualSessionStarted = enumEntityValuePTZ.Stopped;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.StopPTZManualSession;

                                                                    //TAGs-category: Members
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intPTZManualSessionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intPTZManualSessionStarted, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }
                                                                catch (Exception excp) { ;}
                                                            }
                                                            else if (VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.MotionStarted.CompareTo(eventStatus.EventId) == 0)
                                                            {
                                                                // Motion events write the same intMotionStarted
                                                                // field that the camera array compares against. For
                                                                // example, after a MotionStarted event sets Started,
                                                                // a later camera status with Motion true meets none
                                                                // of the change tests, so that pass neither logs nor
                                                                // writes motion for the camera.
                                                                try
                                                                {
                                                                    //Camera e Motion - movimento rilevato
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted = enumEntityValueMotion.Started;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.StartMotionDetector;

                                                                    //TAGs-category: State
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intMotionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }
                                                                catch (Exception excp) { ;}
                                                            }
                                                            else if (VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.MotionStopped.CompareTo(eventStatus.EventId) == 0)
                                                            {
                                                                // A MotionStopped event sets Stopped. A later camera
                                                                // status that still reports Motion true then counts
                                                                // as a change, and if motion events are enabled the
                                                                // snapshot puts Started back.
                                                                try
                                                                {
                                                                    //Camera e Motion - movimento stoppato
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted = enumEntityValueMotion.Stopped;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.StopMotionDetector;
                                                                    //TAGs-category: State
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intMotionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }
                                                                catch (Exception excp) { ;}
                                                            }
                                                            else if (VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.RecordingStarted.CompareTo(eventStatus.EventId) == 0)
                                                            {
                                                                // The recording field set here is the same one the
                                                                // camera array checks against, so a RecordingStarted
                                                                // event followed by a camera status with Recording
                                                                // true produces no second update.
                                                                try
                                                                {
                                                                    //Camera e Motion - Recording
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted = enumEntityValueRecording.Started;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.StartRecording;

                                                                    //TAGs-category: State
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intRecordingStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }
                                                                catch (Exception excp) { ;}
                                                            }
                                                            else if (VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.RecordingStopped.CompareTo(eventStatus.EventId) == 0)
                                                            {
                                                                // RecordingStopped writes Stopped and StopRecording
                                                                // in the same order as the other pairs, with the
                                                                // specific tag sent before intState.
                                                                try
                                                                {
                                                                    //Camera e Motion - Recording
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted = enumEntityValueRecording.Stopped;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.StopRecording;

                                                                    //TAGs-category: State
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intRecordingStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }
                                                                catch (Exception excp) { ;}
                                                            }
                                                            else if (VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.InputActivated.CompareTo(eventStatus.EventId) == 0)
                                                            {
                                                                // Input and output events share intSignalState and
                                                                // differ only in the intState value, InputActivate
                                                                // here. This is the same mapping the input status
                                                                // array applies for IOState.Active.
                                                                try
                                                                {
                                                                    //Input Activated
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState = enumEntityValueSignalState.Activate;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.InputActivate;

                                                                    //TAGs-category: State
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }
                                                                catch (Exception excp) { ;}
                                                            }
                                                            else if (VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.InputDeactivated.CompareTo(eventStatus.EventId) == 0)
                                                            {
                                                                // InputDeactivated gives Deactivate and
                                                                // InputDeactivate, matching what the input array
                                                                // sets for IOState.Inactive.
                                                                try
                                                                {
                                                                    //Input Deactivated
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState = enumEntityValueSignalState.Deactivate;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.InputDeactivate;
                                                                    //TAGs-category: State
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }
                                                                catch (Exception excp) { ;}
                                                            }
                                                            else if (VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.OutputActivated.CompareTo(eventStatus.EventId) == 0)
                                                            {
                                                                // OutputActivated uses the same signal field as
                                                                // inputs, with OutputActivate as the summary state.
                                                                try
                                                                {
                                                                    //Output Activated
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState = enumEntityValueSignalState.Activate;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.OutputActivate;

                                                                    //TAGs-category: State
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }
                                                                catch (Exception excp) { ;}
                                                            }
                                                            else if (VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.OutputDeactivated.CompareTo(eventStatus.EventId) == 0)
                                                            {
                                                                // OutputDeactivated matches the output array's
                                                                // handling of IOState.Inactive, giving Deactivate
                                                                // and OutputDeactivate.
                                                                try
                                                                {
                                                                    //Output Deactivated
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState = enumEntityValueSignalState.Deactivate;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.OutputDeactivate;

                                                                    //TAGs-category: State
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }
                                                                catch (Exception excp) { ;}
                                                            }
                                                            else if (VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.CommunicationError.CompareTo(eventStatus.EventId) == 0)
                                                            {
                                                                // A communication error first clears the four
                                                                // activity fields to Unknown. This makes the camera
                                                                // change tests below count the next reported value
                                                                // as new, because Unknown always satisfies them.
                                                                try
                                                                {
                                                                    //Azzera valori precedenti
                                                                    //Camera e Motion
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted = enumEntityValueMotion.Unknown;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intPTZManualSessionStarted = enumEntityValuePTZ.Unknown;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted = enumEntityValueRecording.Unknown;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState = enumEntityValueSignalState.Unknown;

                                                                    //Connessione - comunicazione st.op
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected = enumEntityValueConnection.Disconnected;
                                                                    // Disconnected is written to both the connection
                                                                    // field and the summary state, so intState no longer
                                                                    // shows the last activity.
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Disconnected;
                                                                    // All six tags written by this branch are sent, the
                                                                    // cleared activity values first and intState last.
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intMotionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intPTZManualSessionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intPTZManualSessionStarted, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intRecordingStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intConnected, OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }
                                                                catch (Exception excp) { ;}
                                                            }
                                                            else if (VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.CommunicationStarted.CompareTo(eventStatus.EventId) == 0)
                                                            {
                                                                // Connection handling for this event is left
                                                                // entirely to setEntityConnectionStateToConnected,
                                                                // the same helper the status arrays use when a
                                                                // device reports no error.
                                                                try
                                                                {
                                                                    //Device - device online
                                                                    setEntityConnectionStateToConnected(GW, objEntity);
                                                                }
                                                                catch (Exception excp) { ;}
                                                            }
                                                            else if (VideoOS.Common.Integration.Definition.BuiltInEventTypes.EventIDs.CommunicationStopped.CompareTo(eventStatus.EventId) == 0)
                                                            {
                                                                // CommunicationStopped writes exactly what
                                                                // CommunicationError writes, in the same order, and
                                                                // sends the same six tags.
                                                                try
                                                                {
                                                                    //Azzera valori precedenti
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted = enumEntityValueMotion.Unknown;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intPTZManualSessionStarted = enumEntityValuePTZ.Unknown;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted = enumEntityValueRecording.Unknown;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState = enumEntityValueSignalState.Unknown;

                                                                    //Device - device offline
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected = enumEntityValueConnection.Disconnected;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Disconnected;
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intMotionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intPTZManualSessionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intPTZManualSessionStarted, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intRecordingStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intConnected, OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }
                                                                catch (Exception excp) { ;}
                                                            }
                                                        }
                                                        catch (Exception excp) { OPC_LOG(eventStatus.Time, enumImageLOG.Error, "OPC Server", "RecordingServer[" + OPCInterface.listGateway[GW].recordingServer[rs].itemRecorder.Name + "]: Manage Events failed" + excp); }
                                                        // continue skips the trigger event lookup, so a
                                                        // built-in event is never also handled as a trigger
                                                        // event, even when its handling failed.
                                                        continue;
                                                    }
                                                    //Trigger Event
                                                    try
                                                    {
                                                        // Trigger events are matched by EventId, not
                                                        // SourceId, because the entity stands for the event
                                                        // itself. When no entity matches, the catch logs
                                                        // Manage Events failed for that event and the loop
                                                        // moves to the next one.
                                                        objEntity = OPCInterface.listGateway[GW].getEntityTriggerEventByGuid(eventStatus.EventId);
                                                        OPC_LOG(eventStatus.Time, enumImageLOG.Event, "OPC Server", "RecordingServer[" + OPCInterface.listGateway[GW].recordingServer[rs].itemRecorder.Name + "]: (TriggerEvents)" + objEntity.strName + ": " + MILESTONE_getEventType(eventStatus.SourceId.ToString()));
                                                        // false is passed for every matched trigger event as
                                                        // soon as the server reports it, after the log entry
                                                        // is written.
                                                        OPC_CommandEnableTriggerEvent(GW, objEntity.index, false);
                                                    }
                                                    catch (Exception excp) { OPC_LOG(eventStatus.Time, enumImageLOG.Error, "OPC Server", "RecordingServer[" + OPCInterface.listGateway[GW].recordingServer[rs].itemRecorder.Name + "]: Manage Events failed" + excp); }
                                                }

                                                // This runs once per poll, after all events have
                                                // been handled. Reported events are therefore
                                                // applied even when the configuration changed in the
                                                // same poll.
                                                if (status.ConfigurationChangedStatus != null)
                                                {
                                                    OPC_LOG(status.ConfigurationChangedStatus.Time, enumImageLOG.Info, "OPC Server", "RecordingServer[" + OPCInterface.listGateway[GW].recordingServer[rs].itemRecorder.Name + "]:  (CONFIGURATION CHANGE) ");
                                                    // With automatic alignment enabled, the reload is
                                                    // started from here, and the device arrays of this
                                                    // poll are left unapplied.
                                                    if (OPCInterface.listGateway[GW].eAutoAlignmentConfig == enumGatewayAutoAlignmentConfig.enabled)
                                                    {
                                                        // The request flag is set before
                                                        // MILESTONE_Data_Reload is called, so it is already
                                                        // true while the reload runs.
                                                        isRequest_Data_Reload = true;
                                                        MILESTONE_Data_Reload(0, enumGatewayAutoAlignmentStatus.StartAutomaticAlignment);
                                                        // This break is outside the event loop, so it leaves
                                                        // the while loop and ends MILESTONE_StatusUpdate. No
                                                        // device arrays are applied, dateLastUpdate is not
                                                        // refreshed, and no further polls run from this
                                                        // call.
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        // Without automatic alignment, the gateway is marked
                                                        // NoAlignment and the loop keeps polling. Every poll
                                                        // that reports a change sets the tag and writes the
                                                        // Attention line again.
                                                        OPCInterface.listGateway[GW].eAlignmentState = enumGatewayAutoAlignmentStatus.NoAlignment;
                                                        // Gateway-level tags are sent with -1 where entity
                                                        // tags pass GW, both here and for dateLastUpdate
                                                        // below.
                                                        OPC_TAG_Update(OPCInterface.listGateway[GW].indexTAG_alignmentState, OPCInterface.listGateway[GW].eAlignmentState, -1);
                                                        OPC_LOG(status.ConfigurationChangedStatus.Time, enumImageLOG.Attention, "OPC Server", "RecordingServer[" + OPCInterface.listGateway[GW].recordingServer[rs].itemRecorder.Name + "]:Milestone XProtect configuration has been modified. OPC-Milestone is not alignment.");
                                                    }
                                                }
                                                //Speaker State
                                                if (OPCInterface.objFilterItemsDisplayed.isSpeakerDisplayed)
                                                {
                                                    // Unlike cameras, the speaker and microphone arrays
                                                    // are applied in full on every poll, with no
                                                    // comparison against stored values. So each speaker
                                                    // writes its tags and a log line on each pass.
                                                    foreach (VideoOS.Platform.SDK.Proxy.Status2.SpeakerDeviceStatus speakerStatus in status.SpeakerDeviceStatusArray)
                                                    {
                                                        try
                                                        {
                                                            OPC_Entity objEntity;
                                                            // Device arrays carry the device in DeviceId. If the
                                                            // lookup fails or returns null, the empty catch
                                                            // skips that device silently and the next device is
                                                            // still handled.
                                                            objEntity = OPCInterface.listGateway[GW].getEntityByGuid(speakerStatus.DeviceId);
                                                            // A device counts as connected when its Error flag
                                                            // is false. A speaker reporting Error true is shown
                                                            // as Disconnected even though it is enabled.
                                                            bool bConnectionState = !speakerStatus.Error;
                                                            bool bEnableState = speakerStatus.Enabled;

                                                            // The Started flag appears only in the log and is
                                                            // not written to any entity field.
                                                            OPC_LOG(speakerStatus.Time, enumImageLOG.Event, "OPC Server", "RecordingServer[" + OPCInterface.listGateway[GW].recordingServer[rs].itemRecorder.Name + "]:  (SPEAKER) " + OPCInterface.listGateway[GW].listEntity[objEntity.index].strName + " [Started: " + speakerStatus.Started.ToString() + "] [Connected: " + bConnectionState.ToString() + "] [Enabled: " + bEnableState.ToString() + "].");

                                                            // A disabled device takes only this branch. Its
                                                            // connection is not evaluated, so intState stays
                                                            // Disabled until a later poll reports it enabled.
                                                            if (bEnableState == false)
                                                            {
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].setDisable();
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Disabled;
                                                                // The nine tags, including trigger event state,
                                                                // command and enable, are sent with whatever values
                                                                // setDisable left. Clients see the complete reset
                                                                // along with the Disabled state.
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intMotionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intPTZManualSessionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intPTZManualSessionStarted, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intRecordingStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intConnected, OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intTriggerEventState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intTriggerEventState, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intCommand, OPCInterface.listGateway[GW].listEntity[objEntity.index].intCommand, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intEnable, OPCInterface.listGateway[GW].listEntity[objEntity.index].intEnable, GW);
                                                            }
                                                            else
                                                            {
                                                                // An enabled device first gets Enabled in both
                                                                // fields and both tags. The connection step below
                                                                // then replaces intState, so in one pass a client
                                                                // can see Enabled followed by Disconnected.
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].intEnable = enumEntityValueEnable.Enabled;
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Enabled;

                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intEnable, OPCInterface.listGateway[GW].listEntity[objEntity.index].intEnable, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);

                                                                // Which helper runs depends only on the Error flag
                                                                // from this poll, not on the stored connection
                                                                // value.
                                                                if (bConnectionState)
                                                                {
                                                                    setEntityConnectionStateToConnected(GW, objEntity);
                                                                }
                                                                else
                                                                {
                                                                    // The Disconnected state replaces the Enabled value
                                                                    // written just above, and intState is sent a second
                                                                    // time in the same pass.
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected = enumEntityValueConnection.Disconnected;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Disconnected;
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intConnected, OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);

                                                                }
                                                                
                                                            }                                                            
                                                        }
                                                        catch (Exception excp) { ;}
                                                    }
                                                }
                                                //Output State
                                                if (OPCInterface.objFilterItemsDisplayed.isOutputDisplayed)
                                                {                                                    
                                                    // Outputs follow the speaker pattern, then add an
                                                    // IOState mapping. For an enabled output, intState
                                                    // ends at the I/O result, not at the connection
                                                    // result.
                                                    foreach (VideoOS.Platform.SDK.Proxy.Status2.OutputDeviceStatus outputStatus in status.OutputDeviceStatusArray)
                                                    {
                                                        try
                                                        {
                                                            OPC_Entity objEntity;
                                                            objEntity = OPCInterface.listGateway[GW].getEntityByGuid(outputStatus.DeviceId);
                                                            bool bConnectionState = !outputStatus.Error;
                                                            bool bEnableState = outputStatus.Enabled;

                                                            // Besides the fields the speaker line has, the
                                                            // output line includes the raw IOState, so the log
                                                            // shows what the mapping below received.
                                                            OPC_LOG(outputStatus.Time, enumImageLOG.Event, "OPC Server", "RecordingServer[" + OPCInterface.listGateway[GW].recordingServer[rs].itemRecorder.Name + "]:  (OUTPUT) " + OPCInterface.listGateway[GW].listEntity[objEntity.index].strName + " [Started: " + outputStatus.Started.ToString() + "] [State: " + outputStatus.State.ToString() + "] [Connected: " + bConnectionState.ToString() + "] [Enabled: " + bEnableState.ToString()+"].");

                                                            // A disabled output skips the IOState mapping, so
                                                            // its signal keeps whatever setDisable left.
                                                            if (bEnableState == false)
                                                            {
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].setDisable();
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Disabled;
                                                                //State
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intMotionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intPTZManualSessionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intPTZManualSessionStarted, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intRecordingStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intConnected, OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);

                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intTriggerEventState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intTriggerEventState, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intCommand, OPCInterface.listGateway[GW].listEntity[objEntity.index].intCommand, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intEnable, OPCInterface.listGateway[GW].listEntity[objEntity.index].intEnable, GW);
                                                            }
                                                            else
                                                            {
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].intEnable = enumEntityValueEnable.Enabled;
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Enabled;

                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intEnable, OPCInterface.listGateway[GW].listEntity[objEntity.index].intEnable, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);

                                                                // As with speakers, intState is written here and
                                                                // then again by the IOState step below, which sends
                                                                // its own intState tag last.
                                                                if (bConnectionState)
                                                                {
                                                                    setEntityConnectionStateToConnected(GW, objEntity);
                                                                }
                                                                else
                                                                {
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected = enumEntityValueConnection.Disconnected;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Disconnected;
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intConnected, OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);

                                                                }

                                                                // For example, an enabled output reporting Error
                                                                // true and IOState.Active first gets Disconnected,
                                                                // then Activate and OutputActivate. After this pass
                                                                // intState is OutputActivate while intConnected
                                                                // stays Disconnected.
                                                                if (outputStatus.State == VideoOS.Platform.SDK.Proxy.Status2.IOState.Active)
                                                                {
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState = enumEntityValueSignalState.Activate;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.OutputActivate;
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }

                                                                else if (outputStatus.State == VideoOS.Platform.SDK.Proxy.Status2.IOState.Inactive)
                                                                {
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState = enumEntityValueSignalState.Deactivate;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.OutputDeactivate;
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }

                                                                else if (outputStatus.State == VideoOS.Platform.SDK.Proxy.Status2.IOState.Unavailable)
                                                                {
                                                                    // Unavailable maps to NotAvailable and
                                                                    // OutputNotAvailable, separate from Unknown, so
                                                                    // clients can tell a reported unavailable line from
                                                                    // an unrecognised state.
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState = enumEntityValueSignalState.NotAvailable;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.OutputNotAvailable;
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }
                                                                else //VideoOS.Platform.SDK.Proxy.Status2.IOState.Unknown
                                                                {
                                                                    // Every IOState other than Active, Inactive or
                                                                    // Unavailable ends here and sets both fields to
                                                                    // Unknown.
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState = enumEntityValueSignalState.Unknown;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Unknown;
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }
                                                                
                                                            }                                                            
                                                        }
                                                        catch (Exception excp) { ;}
                                                    }
                                                }
                                                //Camera State
                                                if (OPCInterface.objFilterItemsDisplayed.isCameraDisplayed)
                                                {
                                                    // Cameras are the only device type compared against
                                                    // stored entity values. Each section writes and logs
                                                    // only when the stored value differs from the report
                                                    // or is still Unknown, so a stable camera costs no
                                                    // tag writes and no log line.
                                                    foreach (VideoOS.Platform.SDK.Proxy.Status2.CameraDeviceStatus cameraStatus in status.CameraDeviceStatusArray)
                                                    {
                                                        try
                                                        {
                                                            OPC_Entity objEntity;
                                                            objEntity = OPCInterface.listGateway[GW].getEntityByGuid(cameraStatus.DeviceId);
                                                            bool bConnectionState = !cameraStatus.Error;
                                                            bool bEnableState = cameraStatus.Enabled;
                                                            // bGenerateLog collects whether any of the three
                                                            // later sections changed something. One combined log
                                                            // line is then written per camera per pass, and only
                                                            // then.
                                                            bool bGenerateLog = false;

                                                            // isNotSetEnabledEntity records that the enable
                                                            // section ran. It forces the connection section to
                                                            // run in the same pass, so the connection state is
                                                            // sent again after an enable change.
                                                            bool isNotSetEnabledEntity = false;
                                                            
                                                            // For example, a stored value of Enabled with a
                                                            // report of Enabled false meets the first test, and
                                                            // a stored value of Unknown matches whatever is
                                                            // reported. A stored Enabled with a report of true
                                                            // skips this block entirely.
                                                            if ((OPCInterface.listGateway[GW].listEntity[objEntity.index].intEnable == enumEntityValueEnable.Enabled && bEnableState == false) ||
                                                               (OPCInterface.listGateway[GW].listEntity[objEntity.index].intEnable == enumEntityValueEnable.Disabled && bEnableState == true) ||
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].intEnable == enumEntityValueEnable.Unknown)
                                                            {
                                                                isNotSetEnabledEntity = true;
                                                                if (bEnableState == false)
                                                                {
                                                                    // The disable handling matches the speaker branch.
                                                                    // However, because of isNotSetEnabledEntity, the
                                                                    // connection section runs next and replaces the
                                                                    // Disabled intState with the connection result.
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].setDisable();
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Disabled;
                                                                    //State
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intMotionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intPTZManualSessionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intPTZManualSessionStarted, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intRecordingStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intConnected, OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                    
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intTriggerEventState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intTriggerEventState, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intCommand, OPCInterface.listGateway[GW].listEntity[objEntity.index].intCommand, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intEnable, OPCInterface.listGateway[GW].listEntity[objEntity.index].intEnable, GW);
                                                                }
                                                                else
                                                                {
                                                                    // This block runs only when the enable value changed
                                                                    // or was Unknown, so Enabled is not sent again on
                                                                    // every poll.
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intEnable = enumEntityValueEnable.Enabled;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Enabled;

                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intEnable, OPCInterface.listGateway[GW].listEntity[objEntity.index].intEnable, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }
                                                            }
                                                                
                                                            // The section runs when the stored connection
                                                            // differs from !Error, when it is Unknown, or when
                                                            // the enable section just ran. For example, a stored
                                                            // Connected with Error true sets Disconnected and
                                                            // requests a log line.
                                                            if ((OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected == enumEntityValueConnection.Connected && bConnectionState == false) ||
                                                                (OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected == enumEntityValueConnection.Disconnected && bConnectionState == true) ||
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected == enumEntityValueConnection.Unknown || isNotSetEnabledEntity == true)
                                                            {
                                                                // The log is requested here even if
                                                                // setEntityConnectionStateToConnected leaves the
                                                                // fields as they were.
                                                                bGenerateLog = true;
                                                                if (bConnectionState)
                                                                {
                                                                    setEntityConnectionStateToConnected(GW, objEntity);
                                                                }
                                                                else
                                                                {
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected = enumEntityValueConnection.Disconnected;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Disconnected;
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intConnected, OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);

                                                                }
                                                            }
                                                            // The stored recording value can change both here
                                                            // and from the Recording events handled above, and
                                                            // both compare against the same field.
                                                            if ((OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted == enumEntityValueRecording.Started && cameraStatus.Recording == false) ||
                                                                (OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted == enumEntityValueRecording.Stopped && cameraStatus.Recording == true) ||
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted == enumEntityValueRecording.Unknown)
                                                            {
                                                                // With recording events turned off, a stored Unknown
                                                                // stays Unknown. The outer test then passes on every
                                                                // poll, but nothing is written and no log is
                                                                // requested.
                                                                if (OPCInterface.objFilterEventsEnabled.isCameraRecordingEventEnabled)
                                                                {
                                                                    bGenerateLog = true;
                                                                    if (cameraStatus.Recording)
                                                                    {
                                                                        OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted = enumEntityValueRecording.Started;
                                                                        OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.StartRecording;

                                                                        OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intRecordingStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted, GW);
                                                                        OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                    }
                                                                    else
                                                                    {
                                                                        OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted = enumEntityValueRecording.Stopped;
                                                                        OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.StopRecording;

                                                                        OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intRecordingStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted, GW);
                                                                        OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                    }
                                                                }
                                                            }
                                                            // Motion follows the same pattern as recording. When
                                                            // both change in one pass, the motion state is
                                                            // written last and wins in intState.
                                                            if ((OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted == enumEntityValueMotion.Started && cameraStatus.Motion == false) ||
                                                                (OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted == enumEntityValueMotion.Stopped && cameraStatus.Motion == true) ||
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted == enumEntityValueMotion.Unknown)
                                                            {
                                                                // The same filter decides whether the motion value
                                                                // appears in the camera log line below.
                                                                if (OPCInterface.objFilterEventsEnabled.isCameraMotionDetectorEventEnabled)
                                                                {
                                                                    bGenerateLog = true;
                                                                    if (cameraStatus.Motion)
                                                                    {
                                                                        OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted = enumEntityValueMotion.Started;
                                                                        OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.StartMotionDetector;
                                                                        //State
                                                                        OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intMotionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted, GW);
                                                                        OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                    }
                                                                    else
                                                                    {
                                                                        OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted = enumEntityValueMotion.Stopped;
                                                                        OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.StopMotionDetector;
                                                                        //State
                                                                        OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intMotionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted, GW);
                                                                        OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                    }
                                                                }
                                                            }
                                                            // The line shows the report of this poll, not the
                                                            // stored fields, and it includes the Recording and
                                                            // Motion values only when their event filters are
                                                            // on.
                                                            if (bGenerateLog)
                                                            {
                                                                OPC_LOG(cameraStatus.Time, enumImageLOG.Event, "OPC Server", "RecordingServer[" + OPCInterface.listGateway[GW].recordingServer[rs].itemRecorder.Name + "]:  (CAMERA) " + OPCInterface.listGateway[GW].listEntity[objEntity.index].strName + "[Enabled: " + cameraStatus.Enabled.ToString() + "][Connected: " + bConnectionState.ToString() + "][Started: " + cameraStatus.Started.ToString() + "]" + (OPCInterface.objFilterEventsEnabled.isCameraRecordingEventEnabled ? "[Recording: " + cameraStatus.Recording.ToString() + "]" : "") + (OPCInterface.objFilterEventsEnabled.isCameraMotionDetectorEventEnabled ? "[Motion: " + cameraStatus.Motion.ToString() + "]" : ""));
                                                            }                                                            
                                                        }
                                                        catch (Exception excp) { ;}
                                                    }
                                                }
                                                //Microphone State
                                                if (OPCInterface.objFilterItemsDisplayed.isMicrophoneDisplayed)
                                                {
                                                    // Microphones follow the speaker handling with no
                                                    // IOState step, so for an enabled microphone
                                                    // intState ends at the connection result.
                                                    foreach (VideoOS.Platform.SDK.Proxy.Status2.MicrophoneDeviceStatus microphoneStatus in status.MicrophoneDeviceStatusArray)
                                                    {
                                                        try
                                                        {
                                                            OPC_Entity objEntity;
                                                            objEntity = OPCInterface.listGateway[GW].getEntityByGuid(microphoneStatus.DeviceId);
                                                            bool bConnectionState = !microphoneStatus.Error;
                                                            bool bEnableState = microphoneStatus.Enabled;

                                                            // A log line is written for every microphone on
                                                            // every poll, whether or not anything changed.
                                                            OPC_LOG(microphoneStatus.Time, enumImageLOG.Event, "OPC Server", "RecordingServer[" + OPCInterface.listGateway[GW].recordingServer[rs].itemRecorder.Name + "]: (MICROPHONE) " + OPCInterface.listGateway[GW].listEntity[objEntity.index].strName + " [Started: " + microphoneStatus.Started.ToString() + "] [Connected: " + bConnectionState.ToString() + "] [Enabled: " + bEnableState.ToString()+"].");

                                                            // As for speakers, a disabled microphone keeps
                                                            // intState Disabled because the connection step is
                                                            // skipped.
                                                            if (bEnableState == false)
                                                            {
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].setDisable();
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Disabled;
                                                                //State
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intMotionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intPTZManualSessionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intPTZManualSessionStarted, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intRecordingStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intConnected, OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intTriggerEventState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intTriggerEventState, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intCommand, OPCInterface.listGateway[GW].listEntity[objEntity.index].intCommand, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intEnable, OPCInterface.listGateway[GW].listEntity[objEntity.index].intEnable, GW);
                                                            }
                                                            else
                                                            {
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].intEnable = enumEntityValueEnable.Enabled;
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Enabled;

                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intEnable, OPCInterface.listGateway[GW].listEntity[objEntity.index].intEnable, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);

                                                                // The helper decides what a connected microphone
                                                                // shows. This code only sets Disconnected when the
                                                                // Error flag is true.
                                                                if (bConnectionState)
                                                                {
                                                                    setEntityConnectionStateToConnected(GW, objEntity);
                                                                }
                                                                else
                                                                {
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected = enumEntityValueConnection.Disconnected;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Disconnected;
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intConnected, OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }
                                                                
                                                            }                                                            
                                                        }
                                                        catch (Exception excp) { ;}
                                                    }
                                                }
                                                //Input State
                                                if (OPCInterface.objFilterItemsDisplayed.isInputDisplayed)
                                                {
                                                    // Inputs follow the output pattern, mapping IOState
                                                    // to intSignalState and the Input-prefixed intState
                                                    // values.
                                                    foreach (VideoOS.Platform.SDK.Proxy.Status2.InputDeviceStatus inputStatus in status.InputDeviceStatusArray)
                                                    {
                                                        try
                                                        {
                                                            OPC_Entity objEntity;
                                                            objEntity = OPCInterface.listGateway[GW].getEntityByGuid(inputStatus.DeviceId);
                                                            bool bConnectionState = !inputStatus.Error;
                                                            bool bEnableState = inputStatus.Enabled;

                                                            // The raw IOState is written to the log before the
                                                            // mapping, for comparison with the resulting tags.
                                                            OPC_LOG(inputStatus.Time, enumImageLOG.Event, "OPC Server", "RecordingServer[" + OPCInterface.listGateway[GW].recordingServer[rs].itemRecorder.Name + "]: (INPUT) " + OPCInterface.listGateway[GW].listEntity[objEntity.index].strName + " [Started: " + inputStatus.Started.ToString() + "] [State: " + inputStatus.State.ToString() + "] [Connected: " + bConnectionState.ToString() + "] [Enabled: " + bEnableState.ToString()+"].");

                                                            // A disabled input skips both the connection step
                                                            // and the IOState mapping.
                                                            if (bEnableState == false)
                                                            {
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].setDisable();
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Disabled;
                                                                //State
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intMotionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intMotionStarted, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intPTZManualSessionStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intPTZManualSessionStarted, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intRecordingStarted, OPCInterface.listGateway[GW].listEntity[objEntity.index].intRecordingStarted, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intConnected, OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intTriggerEventState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intTriggerEventState, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intCommand, OPCInterface.listGateway[GW].listEntity[objEntity.index].intCommand, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intEnable, OPCInterface.listGateway[GW].listEntity[objEntity.index].intEnable, GW);
                                                            }
                                                            else
                                                            {
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].intEnable = enumEntityValueEnable.Enabled;
                                                                OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Enabled;

                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intEnable, OPCInterface.listGateway[GW].listEntity[objEntity.index].intEnable, GW);
                                                                OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);

                                                                if (bConnectionState)
                                                                {
                                                                    setEntityConnectionStateToConnected(GW, objEntity);
                                                                }
                                                                else
                                                                {
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected = enumEntityValueConnection.Disconnected;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Disconnected;
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intConnected, OPCInterface.listGateway[GW].listEntity[objEntity.index].intConnected, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);

                                                                }

                                                                // For an enabled input, the IOState mapping runs
                                                                // after the connection step, so its intState value
                                                                // replaces Disconnected or whatever the helper set.
                                                                if (inputStatus.State == VideoOS.Platform.SDK.Proxy.Status2.IOState.Active)
                                                                {
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState = enumEntityValueSignalState.Activate;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.InputActivate;
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }

                                                                else if (inputStatus.State == VideoOS.Platform.SDK.Proxy.Status2.IOState.Inactive)
                                                                {
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState = enumEntityValueSignalState.Deactivate;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.InputDeactivate;
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }

                                                                else if (inputStatus.State == VideoOS.Platform.SDK.Proxy.Status2.IOState.Unavailable)
                                                                {
                                                                    // Unavailable gives NotAvailable and
                                                                    // InputNotAvailable. Only Active and Inactive
                                                                    // produce the Activate or Deactivate signal values.
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState = enumEntityValueSignalState.NotAvailable;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.InputNotAvailable;
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }
                                                                else //VideoOS.Platform.SDK.Proxy.Status2.IOState.Unknown
                                                                {
                                                                    // Every IOState other than the three handled above
                                                                    // sets both the signal and the summary state to
                                                                    // Unknown.
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState = enumEntityValueSignalState.Unknown;
                                                                    OPCInterface.listGateway[GW].listEntity[objEntity.index].intState = enumEntityValueState.Unknown;
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intSignalState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intSignalState, GW);
                                                                    OPC_TAG_Update(OPCInterface.listGateway[GW].listEntity[objEntity.index].indexTAG_intState, OPCInterface.listGateway[GW].listEntity[objEntity.index].intState, GW);
                                                                }                                                                
                                                            }                                                           
                                                        }
                                                        catch (Exception excp) { ;}
                                                    }
                                                    
                                                }

                                                // The timestamp is set only when the whole poll was
                                                // applied without reaching the inner catch. A stale
                                                // dateLastUpdate therefore also shows polls that
                                                // failed partway or ended through the reload break.
                                                OPCInterface.listGateway[GW].dateLastUpdate = DateTime.Now;
                                                // The tag receives the time as a string in the
                                                // current culture format, and is sent at gateway
                                                // level with -1.
                                                OPC_TAG_Update(OPCInterface.listGateway[GW].indexTAG_dateLastUpdate, OPCInterface.listGateway[GW].dateLastUpdate.ToString(), -1);
                                                // The tree view is refreshed once per successful
                                                // poll, after all entity fields are final, not after
                                                // each device.
                                                OPC_TreeView_Update();                                                
                                            }
                                            catch (Exception excp)
                                            {
                                                // Only the exception message is logged here, without
                                                // the stack trace. The session is left connected, so
                                                // the next pass polls again right away.
                                                OPC_LOG(enumImageLOG.Error, "OPC Server", String.Format("RecordingServer[{0}]: Get Status Error [{1}]", OPCInterface.listGateway[GW].recordingServer[rs].itemRecorder.Name,excp.Message));
                                            }
                                        }
                                        catch (Exception excp)
                                        {
                                            // A GetStatus failure marks the server disconnected,
                                            // so the next pass goes to the session restart, and
                                            // resets the devices of that recording server.
                                            OPCInterface.listGateway[GW].recordingServer[rs].SetStatus(eRecordingServerStatus.disconnected);
                                            // This runs after SetStatus and resets the devices of
                                            // this recording server. The log line is written after
                                            // the reset, so the log follows the state change.
                                            MILESTONE_RecorderDisconnected(GW, rs);
                                            // Only High detail includes the full exception text.
                                            // Other levels write just the server name.
                                            if (LOGdetail == enumLOGdetail.High)
                                            {
                                                OPC_LOG(enumImageLOG.Error, "OPC Server", String.Format("RecordingServer[{0}]: GET STATUS NOT COMPLETED [{1}] ", OPCInterface.listGateway[GW].recordingServer[rs].itemRecorder.Name, excp));
                                            }
                                            else
                                            {
                                                OPC_LOG(enumImageLOG.Error, "OPC Server", String.Format("RecordingServer[{0}]: GET STATUS NOT COMPLETED  ", OPCInterface.listGateway[GW].recordingServer[rs].itemRecorder.Name));
                                            }
                                        }
                                        // continue goes straight to the next pass without
                                        // sleeping, whether the poll succeeded or failed. After a
                                        // failure, the disconnected status set above makes that
                                        // pass call MILESTONE_RestartSession, whose own retry
                                        // waits are described by the existing comment.
                                        continue;
                                    }
                                    //Milestone recording server disconnected, ora eseguo RE-SESSION
                                    MILESTONE_RestartSession(GW, rs);
                                    //Se errore in Connessione sleep di 5 sec
                                    if (OPCInterface.listGateway[GW].recordingServer[rs].status != eRecordingServerStatus.connected)
                                        Thread.Sleep(timeout);
                                }
                            }
                        }
                }
                catch (Exception excp)
                {
                    // When the thread is being stopped, the exception is neither logged nor waited
                    // on, and the loop test then ends the method.
                    if (_stopThread == false)
                    {
                        OPC_LOG(enumImageLOG.Error, "OPC Server", String.Format("Status update error [{0}]", excp.Message));
                        // The wait keeps a failure that repeats on every pass, such as a bad
                        // gateway or server index, from producing log lines in a tight loop.
                        Thread.Sleep(timeout);
                    }
                }
            }
        }
    }
}
