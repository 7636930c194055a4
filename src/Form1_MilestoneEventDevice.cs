/*
 * Rebuilds one gateway's Milestone session and its derived state. It logs out and back in, reads
 * the server's child items to collect trigger events and enabled recording servers, connects each
 * recorder, recreates the OPC tags, resets non-trigger entities to a disconnected state, and
 * starts one status thread per recording server. Two flags coordinate callers: lock_setEvent makes
 * a concurrent call return at once, and _stopThread asks the previous status threads to end before
 * their list is cleared. MILESTONE_RestartSession later reopens a recorder's status session using
 * the login token and subscription id lists stored during this setup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using VideoOS.Platform;
using VideoOS.Platform.Login;
using VideoOS.Platform.SDK;
using VideoOS.Platform.SDK.Platform;


namespace OPC_Milestone
{
    public partial class Form1 : Form
    {
      

        //Milestone

        //Gui
        //XML
        //OPC






        private void MILESTONE_setEventDevice(int g, enumGatewayAutoAlignmentConfig cmdAutoAlignment)
        {
            // Busy-waits while lock_StatusUpdate is set; another thread must clear the flag for
            // this method to proceed.
            while(lock_StatusUpdate)
            {
                if (!lock_StatusUpdate)
                {
                    GUI_Timer_Status.Stop();
                }
            }

            // A call made while another setup is running does nothing at all; it is not queued.
            // Every exit path below resets lock_setEvent to false.
            if(lock_setEvent == false)
            {
                lock_setEvent = true;
                // An empty message acts as a blank separator line in the log.
                OPC_LOG(enumImageLOG.Info, "Milestone", string.Format(""));
                OPC_LOG(enumImageLOG.Info, "Milestone", string.Format("Set Event/Device in progress..."));
                try
                {
                    // An existing session for this URI is closed first so that the login below
                    // always starts a new one.
                    if (VideoOS.Platform.SDK.Environment.IsLoggedIn(OPCInterface.listGateway[g].getUri()))
                    {
                        VideoOS.Platform.SDK.Environment.Logout(OPCInterface.listGateway[g].getUri());
                    }

                    VideoOS.Platform.SDK.Environment.Login(OPCInterface.listGateway[g].getUri(), false);

                    try
                    {
                        // boolIsLogged stores the actual outcome of the login; an exception here
                        // is handled as a failed login.
                        OPCInterface.listGateway[g].boolIsLogged = VideoOS.Platform.SDK.Environment.IsLoggedIn(OPCInterface.listGateway[g].getUri());
                        OPC_LOG(enumImageLOG.Info,"Milestone","Connection in progress  [COnnected to " + OPCInterface.listGateway[g].getUri()+"]");
                    }
                    catch (Exception)
                    {
                        MILESTONE_Disconnected(g);
                        OPC_LOG(enumImageLOG.Error, "Milestone", "Disconnected [No Logged: " + OPCInterface.listGateway[g].strUserName + "]");
                        // On failure the gateway's server is removed from the environment, so a later
                        // call starts the login from scratch.
                        OPCInterface.listGateway[g].RemoveServer();
                        lock_setEvent = false;
                        return;
                    }
                    OPC_LOG(enumImageLOG.Info, "Milestone", "Connection in progress  [ "+OPCInterface.listGateway[g].getUri() + ". Loading configuration...]");





                    // Login settings are looked up by strIP. Their Token is reused later to open
                    // recorder status sessions, including in MILESTONE_RestartSession.
                    OPCInterface.listGateway[g].objLoginSettings = VideoOS.Platform.Login.LoginSettingsCache.GetLoginSettings(OPCInterface.listGateway[g].strIP);
                    // itemServer is the configuration item for the server the environment now
                    // points to. Its children, read next, are the top-level nodes the walk below
                    // inspects.
                    OPCInterface.listGateway[g].itemServer = VideoOS.Platform.Configuration.Instance.GetItem(Configuration.Instance.ServerFQID);

                    OPC_LOG(enumImageLOG.Info, "Milestone", "Connected to [ " + OPCInterface.listGateway[g].getUri() + "]. Read configuration [Get items list]...");
                    List<Item> itemList_1 = OPCInterface.listGateway[g].itemServer.GetChildren();
                    // The gateway is marked as aligning, and the state is pushed to its OPC tag
                    // before the configuration walk begins.
                    OPCInterface.listGateway[g].eAlignmentState = enumGatewayAutoAlignmentStatus.Alignment;
                    OPC_TAG_Update(OPCInterface.listGateway[g].indexTAG_alignmentState, OPCInterface.listGateway[g].eAlignmentState, -1);


                    //Remove old start thread - recording server.
                    _stopThread = true;
                    // Join blocks here until every old status thread has returned. Only then is
                    // the recordingServer list cleared, so no old thread uses an entry that has
                    // been removed.
                    foreach (OPC_RecordingServer itemRec in OPCInterface.listGateway[g].recordingServer)
                    {
                        if (itemRec.threadStatusUpdate != null)
                        {
                            itemRec.threadStatusUpdate.Join();
                        }
                    }

                    OPCInterface.listGateway[g].recordingServer.Clear();
                    //Camera & Event Couter
                    cameraCounterTotalForAllGateway = 0;
                    // Both totals cover all gateways, not only g, so they restart from zero
                    // whenever any gateway is set up again.
                    eventCounterTotalForAllGateway = 0;

                    // The display filters are read once. If a kind is disabled, its nodes are
                    // skipped entirely and its count stays 0 in the summary log.
                    Boolean boolIsTriggerEventEnabled = OPCInterface.objFilterItemsDisplayed.isTriggerEventEnabled;
                    Boolean boolIsRecordingServerEnabled = OPCInterface.objFilterItemsDisplayed.isRecordingServerEnabled;
                    int numTriggerEvent = 0;
                    int numRecordingServer = 0;
                    bool boolNewRecFound = false;
                    //Get All TriggerEvent
                    foreach (Item childItem in itemList_1)
                    {
                        //Get Trigger/Event
                        if (childItem.FQID.Kind == VideoOS.Platform.Kind.TriggerEvent && boolIsTriggerEventEnabled == true)
                        {
                            List<Item> triggerEvents = childItem.GetChildren();
                            // A new dictionary replaces the previous one for each TriggerEvent
                            // node found, and MILESTONE_FindAllTriggerEvent fills it, keyed by
                            // Guid.
                            OPCInterface.listGateway[g].objAllTriggerEvent = new Dictionary<Guid, Item>();
                            MILESTONE_FindAllTriggerEvent(triggerEvents, OPCInterface.listGateway[g].objAllTriggerEvent);
               
                            //Getting Information For Device Event
                            int position = 0;
                            foreach (Item triggerEventInfo in OPCInterface.listGateway[g].objAllTriggerEvent.Values)
                            {
                                // numTriggerEvent counts the entities initialised here. The
                                // summary log compares it with the recording server total.
                                numTriggerEvent++;
                                MILESTONE_InitEntity(triggerEventInfo, g, position, enumEntityValueType.TriggerEvent, cmdAutoAlignment);
                            }

                            // Logs how many trigger events were collected in this pass.
                            OPC_LOG(enumImageLOG.Info, "Milestone", string.Format(" - TRIGGER EVENT: {0}", OPCInterface.listGateway[g].objAllTriggerEvent.Values.Count));
                        }
                        //When Server...
                        if (childItem.FQID.Kind == VideoOS.Platform.Kind.Server && boolIsRecordingServerEnabled == true)
                        {
                            // numRecordingServer counts every server node, including ones that end
                            // up disabled or newly added.
                            numRecordingServer++;
                            string RecordingServer_ObjectId = childItem.FQID.ObjectId.ToString();
                            List<XML_RecordingServer> listRec = new List<XML_RecordingServer>();
                            // The lookup always uses the XML settings of gateway 0, whatever g is,
                            // and matches on the ObjectId rendered as a string.
                            listRec = XMLInterface.listGateway[0].listRecordingServers;
                            XML_RecordingServer recSearch = listRec.Where(r => r.ObjectID == RecordingServer_ObjectId).FirstOrDefault();
                            if (recSearch == null)
                            {
                                // listRec is the same list that Add appends to, so several new
                                // servers in one pass get consecutive indexes. With 3 stored
                                // entries, two new servers become "4" and "5".
                                int index = listRec.Count + 1;
                                string recDisplayName = childItem.Name;
                                // A newly discovered server is stored with Enabled false. It is
                                // not loaded now; it becomes active only once enabled in the XML
                                // and setup runs again.
                                XML_RecordingServer xmlRec = new XML_RecordingServer(index.ToString(),recDisplayName,RecordingServer_ObjectId,false);
                                XMLInterface.listGateway[0].listRecordingServers.Add(xmlRec);
                                boolNewRecFound = true;
                            }
                            else if (recSearch.Enabled)
                            {
                                OPC_LOG(enumImageLOG.Info, "Milestone", string.Format("{0} [{1} - {2}. Loading configuration. Found Corporate Recording Server.]", "Connection in progress ", childItem.Name, OPCInterface.listGateway[g].getUri()));
                                // Only servers already present and enabled in the XML get an
                                // OPC_RecordingServer entry. Their order in this list is the index
                                // r used by the connection loop and the status threads.
                                OPCInterface.listGateway[g].recordingServer.Add(new OPC_RecordingServer(childItem));
                            }
                        }
                    }

                OPC_LOG(enumImageLOG.Info, "Milestone", string.Format("{0} Loading configuration. TriggerEvent <isEnable=[{1}] num.Read=[{2}]> RecordingServer<isEnable=[{3}] total num.RecServer=[{4}]> ", OPCInterface.listGateway[g].getUri(), boolIsTriggerEventEnabled, numTriggerEvent, boolIsRecordingServerEnabled, numRecordingServer));
                if(boolNewRecFound== true)
                {
                    // The XML file is written only when at least one unknown recording server was
                    // appended.
                    XMLInterface.saveXML();
                }

                }
                catch (ServerNotFoundMIPException exc)
                {
                    // Each failure path below disconnects the gateway, removes its server,
                    // releases lock_setEvent and returns. Recorders, tags and threads are then
                    // left as they were after the clear above.
                    MILESTONE_Disconnected(g);
                    OPC_LOG(enumImageLOG.Error, "Milestone", "Disconnected [Server " + OPCInterface.listGateway[g].getUri() + "not found: " + exc.Message + "]");
                    OPCInterface.listGateway[g].RemoveServer();
                    if (LOGdetail == enumLOGdetail.High)
                    {
                        OPC_LOG(enumImageLOG.Info, "Milestone", string.Format("Event/Device  failed"));
                        OPC_LOG(enumImageLOG.Info, "Milestone", string.Format(""));
                    }
                    lock_setEvent = false;
                    return;

                }
                catch (InvalidCredentialsMIPException exc)
                {
                    // Same recovery as the server-not-found case, for a login refused because of
                    // the credentials.
                    MILESTONE_Disconnected(g);
                    OPC_LOG(enumImageLOG.Error, "Milestone", "Disconnected [Invalid credentials for: " + exc.Message + "]");
                    OPCInterface.listGateway[g].RemoveServer();
                    if (LOGdetail == enumLOGdetail.High)
                    {
                        OPC_LOG(enumImageLOG.Info, "Milestone", string.Format("SetEvent failed"));
                        OPC_LOG(enumImageLOG.Info, "Milestone", string.Format(""));
                    }
                    lock_setEvent = false;
                    return;

                }
                catch (Exception exc)
                {
                    // Any other error during login or the configuration walk is handled the same
                    // way; the log shows only the host part of the URI.
                    MILESTONE_Disconnected(g);
                    OPC_LOG(enumImageLOG.Error, "Milestone", "Disconnected [Internal error connecting to: " + OPCInterface.listGateway[g].getUri().DnsSafeHost + "], Exception: " + exc.Message);
                    OPCInterface.listGateway[g].RemoveServer();
                    if (LOGdetail == enumLOGdetail.High)
                    {
                        OPC_LOG(enumImageLOG.Info, "Milestone", string.Format("SetEvent failed"));
                        OPC_LOG(enumImageLOG.Info, "Milestone", string.Format(""));
                    }
                    lock_setEvent = false;
                    return;

                }


                //Recording Server. Connection And Registration If TriggerEvent or RecordingStarted
                OPC_LOG(enumImageLOG.Info, "Milestone", string.Format(""));
                OPC_LOG(enumImageLOG.Info, "Milestone", string.Format("Setup Recording Server: in progress..."));
                // Recorders are connected one at a time in list order, each with the same
                // auto-alignment command.
                for (int r = 0; r < OPCInterface.listGateway[g].recordingServer.Count; ++r)
                {
                    MILESTONE_ConnectionRecorder(g, r, cmdAutoAlignment);
                }
                // Logs that every recorder in the list has been through the connection step.
                OPC_LOG(enumImageLOG.Info, "Milestone", string.Format("Setup Recording Server: completed"));
                OPC_LOG(enumImageLOG.Info, "Milestone", string.Format(""));

                //OPC Tags Delete and Creation
                //Remove Old Tags And Set Only New Ones
                if (LOGdetail == enumLOGdetail.Medium)
                {
                    OPC_LOG(enumImageLOG.Info, "Milestone", string.Format("OPC Tag creation: in progress..."));
                }
                // Old tags are deleted before the maker runs so that only tags for the current
                // configuration remain.
                OPC_Tags_Delete();
                OPC_Tags_Maker(true, false);
                if (LOGdetail == enumLOGdetail.Medium)
                {
                    OPC_LOG(enumImageLOG.Info, "Milestone", string.Format("OPC Tag creation: completed"));
                }

                //Set Disconnected Entity
                for (int i1 = 0; i1 < OPCInterface.listGateway.Count; i1++)
                {
                    // The reset runs over every gateway's entities, not only gateway g. Trigger
                    // event entities keep their values; all others become Disconnected or Unknown
                    // until status updates arrive.
                    for (int i2 = 0; i2 < OPCInterface.listGateway[i1].listEntity.Count; i2++)
                    {
                        if(OPCInterface.listGateway[i1].listEntity[i2].intType != enumEntityValueType.TriggerEvent)
                        {
                            // Each field is set here and then written to its own OPC tag in the
                            // block below, so OPC clients see the reset values right away.
                            OPCInterface.listGateway[i1].listEntity[i2].intConnected = enumEntityValueConnection.Disconnected;
                            OPCInterface.listGateway[i1].listEntity[i2].intCommand = enumEntityValueCommand.Unknown;
                            OPCInterface.listGateway[i1].listEntity[i2].intMotionStarted = enumEntityValueMotion.Unknown;
                            OPCInterface.listGateway[i1].listEntity[i2].intPTZManualSessionStarted = enumEntityValuePTZ.Unknown;
                            OPCInterface.listGateway[i1].listEntity[i2].intRecordingStarted = enumEntityValueRecording.Unknown;
                            OPCInterface.listGateway[i1].listEntity[i2].intState = enumEntityValueState.Disconnected;
                            OPCInterface.listGateway[i1].listEntity[i2].intSignalState = enumEntityValueSignalState.Unknown;
                            OPCInterface.listGateway[i1].listEntity[i2].intTriggerEventState = enumEntityValueTriggerEventState.Unknown;

                            // Each update passes g as its last argument, even for entities that
                            // belong to another gateway i1.
                            OPC_TAG_Update(OPCInterface.listGateway[i1].listEntity[i2].indexTAG_intMotionStarted, OPCInterface.listGateway[i1].listEntity[i2].intMotionStarted, g);
                            OPC_TAG_Update(OPCInterface.listGateway[i1].listEntity[i2].indexTAG_intPTZManualSessionStarted, OPCInterface.listGateway[i1].listEntity[i2].intPTZManualSessionStarted, g);
                            OPC_TAG_Update(OPCInterface.listGateway[i1].listEntity[i2].indexTAG_intRecordingStarted, OPCInterface.listGateway[i1].listEntity[i2].intRecordingStarted, g);
                            OPC_TAG_Update(OPCInterface.listGateway[i1].listEntity[i2].indexTAG_intSignalState, OPCInterface.listGateway[i1].listEntity[i2].intSignalState, g);
                            OPC_TAG_Update(OPCInterface.listGateway[i1].listEntity[i2].indexTAG_intConnected, OPCInterface.listGateway[i1].listEntity[i2].intConnected, g);
                            OPC_TAG_Update(OPCInterface.listGateway[i1].listEntity[i2].indexTAG_intState, OPCInterface.listGateway[i1].listEntity[i2].intState, g);
                            OPC_TAG_Update(OPCInterface.listGateway[i1].listEntity[i2].indexTAG_intTriggerEventState, OPCInterface.listGateway[i1].listEntity[i2].intTriggerEventState, g);
                            OPC_TAG_Update(OPCInterface.listGateway[i1].listEntity[i2].indexTAG_intCommand, OPCInterface.listGateway[i1].listEntity[i2].intCommand, g);
                        }
                        
                    }
                }

                // Clearing the flag before the new threads start means the stop request raised
                // before the Join no longer applies to them.
                _stopThread = false;
                OPC_LOG(enumImageLOG.Info, "Milestone", string.Format("Thread Manager: Start thread for each recording server:"));
                for (int r = 0; r < OPCInterface.listGateway[g].recordingServer.Count; ++r)
                {
                    try
                    {
                        // r_t is a per-iteration copy. The lambda would otherwise capture the
                        // shared loop variable r and could read a later value. The thread gets
                        // only the recorder index, not g.
                        int r_t = r;
                        OPCInterface.listGateway[g].recordingServer[r].threadStatusUpdate = new System.Threading.Thread(() => MILESTONE_StatusUpdate(r_t));
                        OPCInterface.listGateway[g].recordingServer[r].threadStatusUpdate.Start();
                        OPC_LOG(enumImageLOG.Info, "Milestone", string.Format("Thread Manager: [{0}] Start thread!", OPCInterface.listGateway[g].recordingServer[r].itemRecorder.Name));

                    }
                    catch (Exception exc)
                    {
                        // A failed start is logged, and the loop goes on with the next recorder.
                        OPC_LOG(enumImageLOG.Error, "Milestone", string.Format("Thread Manager: [{0}] Start thread failed. {1}", OPCInterface.listGateway[g].recordingServer[r].itemRecorder.Name, exc));
                    }


                }







                // The completion message is logged only at High detail.
                if (LOGdetail == enumLOGdetail.High)
                {
                    OPC_LOG(enumImageLOG.Info, "Milestone", string.Format("Set Event/device completed!"));
                    OPC_LOG(enumImageLOG.Info, "Milestone", string.Format(""));
                }
                // This is the success-path release of the guard taken at the start of the method.
                lock_setEvent = false;
            }


        }

        








        /// <summary>
        /// Replaces a recorder's status session. It stops the session in objSessionId, starts a new
        /// one with the gateway's cached login token, and subscribes again to the stored event and
        /// device id lists plus configuration status. The new id is stored before the subscriptions
        /// because every subscribe call passes it.
        /// </summary>
        public void MILESTONE_RestartSession(int g, int rs)
        {
            
            try
            {
                // If stopping the old session throws, no new session is started; control goes
                // straight to the catch, which marks the recorder disconnected.
                OPCInterface.listGateway[g].recordingServer[rs].objClient.StopStatusSession(OPCInterface.listGateway[g].objLoginSettings.Token, OPCInterface.listGateway[g].recordingServer[rs].objSessionId);
                Guid SessionId = OPCInterface.listGateway[g].recordingServer[rs].objClient.StartStatusSession(OPCInterface.listGateway[g].objLoginSettings.Token);
                OPCInterface.listGateway[g].recordingServer[rs].objSessionId = SessionId;
                // The event and device subscriptions reuse the id lists kept on the recorder
                // entry, so the new session watches the same items as the old one.
                OPCInterface.listGateway[g].recordingServer[rs].objClient.SubscribeEventStatus(OPCInterface.listGateway[g].objLoginSettings.Token, OPCInterface.listGateway[g].recordingServer[rs].objSessionId, OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.ToArray());
                // Configuration status is turned on for the new session.
                OPCInterface.listGateway[g].recordingServer[rs].objClient.SubscribeConfigurationStatus(OPCInterface.listGateway[g].objLoginSettings.Token, OPCInterface.listGateway[g].recordingServer[rs].objSessionId, true);
                OPCInterface.listGateway[g].recordingServer[rs].objClient.SubscribeDeviceStatus(OPCInterface.listGateway[g].objLoginSettings.Token, OPCInterface.listGateway[g].recordingServer[rs].objSessionId, OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseDeviceIds.ToArray());
                // The recorder is marked connected only after all three subscriptions succeed.
                OPCInterface.listGateway[g].recordingServer[rs].SetStatus(eRecordingServerStatus.connected);

                // The log reports how many device ids were subscribed again.
                OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("Recording Server [{0}] Re-Start Status Session. Devices[{1}], Status[Connected]", OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Name, OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseDeviceIds.Count));
            }
            catch (Exception exc)
            {
                // Any failure in the sequence leaves the recorder marked disconnected, whatever
                // step it reached.
                OPCInterface.listGateway[g].recordingServer[rs].SetStatus(eRecordingServerStatus.disconnected);
                // The failure is logged only at Medium or High detail; at other levels it changes
                // only the recorder status.
                if (LOGdetail == enumLOGdetail.Medium || LOGdetail == enumLOGdetail.High)
                {
                    OPC_LOG(enumImageLOG.Attention, "OPC Server", string.Format("Recording Server [{0}] can not Re-Start Status Session. Status[Disconnected]", OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Name, exc));
                    OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format(""));
                }
            }
            
            
        }
    }
}
