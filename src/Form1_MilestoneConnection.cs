/*
 * Keeps each configured video management gateway connected and mirrors its connection state into
 * OPC tags. MILESTONE_StatusConnection is the periodic pass. For each eligible gateway it either
 * confirms the SDK login and publishes Connected, or it resets the gateway through
 * MILESTONE_Disconnected, builds credentials, adds the server to the SDK environment and loads
 * devices through MILESTONE_setEventDevice. MILESTONE_Data_Reload tears down a connected gateway
 * on request so that the next status pass logs in again under the new alignment state.
 * MILESTONE_RecorderDisconnected resets only the entities of one recording server, and disconnects
 * the whole gateway when no other recorder answers; the lock_Connection, lock_StatusUpdate and
 * lock_setEvent flags gate re-entry between these paths.
 */
using System;
using System.Net;
using System.Threading;
using VideoOS.Platform.Login;
using VideoOS.Platform.Messaging;
using System.Diagnostics.Contracts;
using System.Web.Services.Protocols;
using System.Windows.Forms;

namespace OPC_Milestone
{
    public partial class Form1 : Form
    {
        #region M2OPC local procedure
        /// <summary>
        /// Forces a fresh login and device load for one gateway. It records the requested alignment
        /// state, stops status polling, stops every recorder status session, logs out, removes the
        /// server from the SDK environment and then restarts the status timer. The login itself
        /// happens later, in MILESTONE_StatusConnection.
        /// </summary>
        private void MILESTONE_Data_Reload(int indexGateway, enumGatewayAutoAlignmentStatus alignmentType)
        {
            try
            {
                // A disconnected gateway is left as it is: the alignment state is not stored,
                // nothing is stopped and the timer is not touched.
                if (OPCInterface.listGateway[indexGateway].intConnectionState == enumGatewayValueConnection.Disconnected)
                {
                    OPC_LOG(enumImageLOG.Command, "Milestone", "OPC-Milestone starts automatic alignment phase not execuded. The system is not connected.");
                    return;
                }

                // The state is stored and published before the teardown because
                // MILESTONE_StatusConnection reads it at the next login. There,
                // StartAutomaticAlignment or StartManualAlignment makes MILESTONE_setEventDevice
                // run with enabled, whatever the gateway's eAutoAlignmentConfig is.
                OPCInterface.listGateway[indexGateway].eAlignmentState = alignmentType;
                OPC_TAG_Update(OPCInterface.listGateway[indexGateway].indexTAG_alignmentState, OPCInterface.listGateway[indexGateway].eAlignmentState);

                #region Milestone Connection Event
                if (alignmentType == enumGatewayAutoAlignmentStatus.StartAutomaticAlignment)
                    OPC_LOG(enumImageLOG.Command, "Milestone", "OPC-Milestone starts automatic alignment phase.");
                else
                    OPC_LOG(enumImageLOG.Command, "Milestone", "OPC-Milestone starts manual alignment phase.");
                #endregion

                ///Stop Thread State Update
                #region StopThreadStatusUpdate
                try
                {
                    // When lock_StatusUpdate is false, stopping the timer is enough. Otherwise a
                    // status update thread may be running, so it is aborted, with
                    // isRequestRestartStatusUpdateThread raised only for the span of the Abort
                    // call. Exceptions here are swallowed so that the teardown below still runs.
                    if (lock_StatusUpdate == false)
                    {
                        GUI_Timer_Status.Stop();
                    }
                    else
                        if (statusUpdateThread != null && statusUpdateThread.IsAlive == true)
                    {
                        isRequestRestartStatusUpdateThread = true;
                        lock_StatusUpdate = false;
                        statusUpdateThread.Abort();
                        isRequestRestartStatusUpdateThread = false;
                    }
                }
                catch (Exception)
                {
                }
                #endregion

                /// Stop Status Session
                #region StopStatusSession
                OPC_LOG(enumImageLOG.Info, "Milestone", "StopStatusSession in progress ...");
                // Only recorders whose status is connected get StopStatusSession, called with the
                // gateway's login token and that recorder's own session id. A recorder that throws
                // is logged as Attention and the loop moves on, so one failing server does not
                // keep the others' sessions open.
                for (int index = 0; index < OPCInterface.listGateway[indexGateway].recordingServer.Count; index++)
                {
                    try
                    {
                        if (OPCInterface.listGateway[indexGateway].recordingServer[index].status == eRecordingServerStatus.connected)
                        {
                            OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("Recording Server [{0}] Stop Status Session.", OPCInterface.listGateway[indexGateway].recordingServer[index].itemRecorder.Name));
                            OPCInterface.listGateway[indexGateway].recordingServer[index].objClient.StopStatusSession(
                                OPCInterface.listGateway[indexGateway].objLoginSettings.Token,
                                OPCInterface.listGateway[indexGateway].recordingServer[index].objSessionId);

                        }
                        else
                        {
                            OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("Recording Server [{0}] Stop Status Session. Server was disconnected", OPCInterface.listGateway[indexGateway].recordingServer[index].itemRecorder.Name));
                        }
                    }
                    catch (Exception e)
                    {
                        OPC_LOG(enumImageLOG.Attention, "OPC Server", string.Format("Recording Server [{0}] Stop Status Session. Failed {1}", OPCInterface.listGateway[indexGateway].recordingServer[index].itemRecorder.Name, e));
                    }
                }
                OPC_LOG(enumImageLOG.Info, "Milestone", "StopStatusSession in completed");
                #endregion

                /// Logout All
                MILESTONE_Disconnected(indexGateway);
                // This removes the reloaded gateway's server from the SDK environment. boolIsLogged
                // is now false, so the next MILESTONE_StatusConnection pass goes through AddServer
                // and login again.
                OPCInterface.listGateway[indexGateway].RemoveServer();

                // The lock is cleared and the timer started on both branches above. This also
                // resumes polling when the first branch stopped the timer.
                lock_StatusUpdate = false;
                GUI_Timer_Status.Start();
            }
            catch (Exception e)
            {
                // An exception in any earlier step skips all later steps of the reload, including
                // the timer restart, and is only logged.
                OPC_LOG(enumImageLOG.Error, "Milestone", $"{e}");
            }
        }
        /// <summary>
        /// Moves one gateway and all of its entities to the disconnected state and publishes every
        /// changed tag. The reload path, the recorder path and each failed status pass call it, so
        /// it has to cope with a gateway that is already logged out; the IsLoggedIn check keeps
        /// Logout from running in that case.
        /// </summary>
        private void MILESTONE_Disconnected(int indexSubsystem)
        {
            OPC_Gateway gateway = OPCInterface.listGateway[indexSubsystem];
            if (VideoOS.Platform.SDK.Environment.IsLoggedIn(gateway.getUri()))
            {
                VideoOS.Platform.SDK.Environment.Logout(gateway.getUri());
            }
            // Clearing boolIsLogged is what sends the next MILESTONE_StatusConnection pass down
            // the AddServer and login path.
            gateway.boolIsLogged = false;
            gateway.intConnectionState = enumGatewayValueConnection.Disconnected;
            OPC_TAG_Update(gateway.indexTAG_intConnectionState, gateway.intConnectionState);

            // Every entity gets the same reset: connection and state go to Disconnected and the
            // remaining values to Unknown. Each field is pushed to its own tag, scoped to this
            // gateway's index.
            for (int index = 0; index < gateway.listEntity.Count; index++)
            {
                gateway.listEntity[index].intConnected = enumEntityValueConnection.Disconnected;
                gateway.listEntity[index].intCommand = enumEntityValueCommand.Unknown;
                gateway.listEntity[index].intMotionStarted = enumEntityValueMotion.Unknown;
                gateway.listEntity[index].intPTZManualSessionStarted = enumEntityValuePTZ.Unknown;
                gateway.listEntity[index].intRecordingStarted = enumEntityValueRecording.Unknown;
                gateway.listEntity[index].intState = enumEntityValueState.Disconnected;
                gateway.listEntity[index].intSignalState = enumEntityValueSignalState.Unknown;

                OPC_TAG_Update(gateway.listEntity[index].indexTAG_intConnected, gateway.listEntity[index].intConnected, indexSubsystem);
                OPC_TAG_Update(gateway.listEntity[index].indexTAG_intCommand, gateway.listEntity[index].intCommand, indexSubsystem);
                OPC_TAG_Update(gateway.listEntity[index].indexTAG_intMotionStarted, gateway.listEntity[index].intMotionStarted, indexSubsystem);
                OPC_TAG_Update(gateway.listEntity[index].indexTAG_intPTZManualSessionStarted, gateway.listEntity[index].intPTZManualSessionStarted, indexSubsystem);
                OPC_TAG_Update(gateway.listEntity[index].indexTAG_intRecordingStarted, gateway.listEntity[index].intRecordingStarted, indexSubsystem);
                OPC_TAG_Update(gateway.listEntity[index].indexTAG_intState, gateway.listEntity[index].intState, indexSubsystem);
                OPC_TAG_Update(gateway.listEntity[index].indexTAG_intSignalState, gateway.listEntity[index].intSignalState, indexSubsystem);
                // These totals are zeroed inside the entity loop. A gateway with an empty entity
                // list therefore leaves them unchanged, and disconnecting any one gateway zeroes
                // the totals for all gateways.
                cameraCounterTotalForAllGateway = 0;
                eventCounterTotalForAllGateway = 0;
            }

            /// Trigger gateway connection event
            gateway.setDisconnection_TriggerEvent();

            ///Reset Generic device
            for (int index = 0; index < gateway.listEntity.Count; index++)
            {
                // setDisconnection_TriggerEvent may change the trigger-event entities, so their
                // tags are pushed again after it. This loop also publishes intTriggerEventState
                // and intEnable, which the first loop does not.
                if (gateway.listEntity[index].intType == enumEntityValueType.TriggerEvent)
                {
                    OPC_TAG_Update(gateway.listEntity[index].indexTAG_intMotionStarted, gateway.listEntity[index].intMotionStarted, indexSubsystem);
                    OPC_TAG_Update(gateway.listEntity[index].indexTAG_intPTZManualSessionStarted, gateway.listEntity[index].intPTZManualSessionStarted, indexSubsystem);
                    OPC_TAG_Update(gateway.listEntity[index].indexTAG_intRecordingStarted, gateway.listEntity[index].intRecordingStarted, indexSubsystem);
                    OPC_TAG_Update(gateway.listEntity[index].indexTAG_intSignalState, gateway.listEntity[index].intSignalState, indexSubsystem);
                    OPC_TAG_Update(gateway.listEntity[index].indexTAG_intConnected, gateway.listEntity[index].intConnected, indexSubsystem);
                    OPC_TAG_Update(gateway.listEntity[index].indexTAG_intState, gateway.listEntity[index].intState, indexSubsystem);
                    OPC_TAG_Update(gateway.listEntity[index].indexTAG_intTriggerEventState, gateway.listEntity[index].intTriggerEventState, indexSubsystem);
                    OPC_TAG_Update(gateway.listEntity[index].indexTAG_intCommand, gateway.listEntity[index].intCommand, indexSubsystem);
                    OPC_TAG_Update(gateway.listEntity[index].indexTAG_intEnable, gateway.listEntity[index].intEnable, indexSubsystem);
                }
            }

            // The tree view is refreshed only after all tag values have been pushed, so it shows
            // the final state.
            OPC_TreeView_Update();
        }
        /// <summary>
        /// Resets only the entities hosted by one recording server, then decides whether the whole
        /// gateway is gone. Entities of other recorders keep their values unless the fallback below
        /// disconnects the gateway.
        /// </summary>
        private void MILESTONE_RecorderDisconnected(int indexSubsystem, int indexRecorder)
        {
            // The recorder's ObjectId is compared with each entity item's FQID.ServerId.Id to find
            // the devices that belong to this recorder.
            var idItemServer = OPCInterface.listGateway[indexSubsystem].recordingServer[indexRecorder].itemRecorder.FQID.ObjectId; //Recorder server Id
            try
            {
                /// Reset tutte le periferiche del Recording Server
                for (int index = 0; index < OPCInterface.listGateway[indexSubsystem].listEntity.Count; index++)
                {
                    // Entities with no item have no server id to compare, so they are never reset
                    // here.
                    if (OPCInterface.listGateway[indexSubsystem].listEntity[index].item != null)
                    {
                        var camItemServerId = OPCInterface.listGateway[indexSubsystem].listEntity[index].item.FQID.ServerId.Id; // Item Server Id
                        if (idItemServer == camItemServerId) // Controlla se la periferica appartiene a quel recorder.
                        {
                            OPCInterface.listGateway[indexSubsystem].listEntity[index].intConnected = enumEntityValueConnection.Disconnected;
                            OPCInterface.listGateway[indexSubsystem].listEntity[index].intCommand = enumEntityValueCommand.Unknown;
                            OPCInterface.listGateway[indexSubsystem].listEntity[index].intMotionStarted = enumEntityValueMotion.Unknown;
                            OPCInterface.listGateway[indexSubsystem].listEntity[index].intPTZManualSessionStarted = enumEntityValuePTZ.Unknown;
                            OPCInterface.listGateway[indexSubsystem].listEntity[index].intRecordingStarted = enumEntityValueRecording.Unknown;
                            OPCInterface.listGateway[indexSubsystem].listEntity[index].intState = enumEntityValueState.Disconnected;
                            OPCInterface.listGateway[indexSubsystem].listEntity[index].intSignalState = enumEntityValueSignalState.Unknown;

                            OPC_TAG_Update(OPCInterface.listGateway[indexSubsystem].listEntity[index].indexTAG_intConnected, OPCInterface.listGateway[indexSubsystem].listEntity[index].intConnected, indexSubsystem);
                            OPC_TAG_Update(OPCInterface.listGateway[indexSubsystem].listEntity[index].indexTAG_intCommand, OPCInterface.listGateway[indexSubsystem].listEntity[index].intCommand, indexSubsystem);
                            OPC_TAG_Update(OPCInterface.listGateway[indexSubsystem].listEntity[index].indexTAG_intMotionStarted, OPCInterface.listGateway[indexSubsystem].listEntity[index].intMotionStarted, indexSubsystem);
                            OPC_TAG_Update(OPCInterface.listGateway[indexSubsystem].listEntity[index].indexTAG_intPTZManualSessionStarted, OPCInterface.listGateway[indexSubsystem].listEntity[index].intPTZManualSessionStarted, indexSubsystem);
                            OPC_TAG_Update(OPCInterface.listGateway[indexSubsystem].listEntity[index].indexTAG_intRecordingStarted, OPCInterface.listGateway[indexSubsystem].listEntity[index].intRecordingStarted, indexSubsystem);
                            OPC_TAG_Update(OPCInterface.listGateway[indexSubsystem].listEntity[index].indexTAG_intState, OPCInterface.listGateway[indexSubsystem].listEntity[index].intState, indexSubsystem);
                            OPC_TAG_Update(OPCInterface.listGateway[indexSubsystem].listEntity[index].indexTAG_intSignalState, OPCInterface.listGateway[indexSubsystem].listEntity[index].intSignalState, indexSubsystem);
                        }
                    }
                }

                /// Controlla se ci sono altri Recording Server connessi
                bool otherRecordersServerDisconnected = true;
                // The other recorders are probed with GetChildren. Any call that returns marks the
                // system as still connected. A probe that throws moves on to the next recorder.
                for (int index = 0; index < OPCInterface.listGateway[indexSubsystem].recordingServer.Count; index++)
                {
                    // Each recorder except the failed one is probed. With two other recorders
                    // where the first throws and the second returns, the flag ends up false and
                    // the gateway stays connected.
                    if (index != indexRecorder)
                    {
                        try
                        {

                            // The result of GetChildren is discarded; only whether the call throws
                            // is used.
                            OPCInterface.listGateway[indexSubsystem].recordingServer[index].itemRecorder.GetChildren();

                            otherRecordersServerDisconnected = false;
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }
                }
                // When the gateway has only one recorder, the loop probes nothing, the flag stays
                // true and the whole gateway is disconnected. The same happens when every other
                // probe throws.
                if (otherRecordersServerDisconnected) // Se non ci sono server attivi connessi considera Sistema disconnesso
                    MILESTONE_Disconnected(indexSubsystem);


            }
            catch (Exception e)
            {
                // An exception here also skips the fallback check, so the gateway-level state is
                // not changed.
                OPC_LOG(enumImageLOG.Error, "Milestone", string.Format("Exception : {0}", e));
            }
            finally
            {
                // This refresh runs even after an exception. When the fallback called
                // MILESTONE_Disconnected, the tree has already been refreshed once.
                OPC_TreeView_Update();
            }
        }
        /// <summary>
        /// Runs one connection check over all gateways. lock_Connection stops a second call from
        /// overlapping a running one, and the pass is skipped while lock_setEvent is set. A gateway
        /// that is not logged in is reset and then added and logged in again on the same pass.
        /// </summary>
        private void MILESTONE_StatusConnection()
        {
            if(lock_Connection == false)
            {
                #region Check connection
                lock_Connection = true;
                // The lock has to be taken before this check and released before returning.
                // Otherwise a pass that is skipped because of lock_setEvent would block every
                // later pass.
                if (lock_setEvent == true) { lock_Connection = false; return; }

                try
                {
                    int gatewayCount = OPCInterface.listGateway.Count;
                    for (int service = 0; service < gatewayCount; service++)
                    {
                        // Gateway 0 is always checked. Any other gateway is checked only when
                        // IsConfiguredFromXML holds the enum's zero value.
                        if (OPCInterface.listGateway[service].IsConfiguredFromXML == default(enumGatewayConfigured) || service == 0)
                        {
                            bool bConnected;
                            try
                            {
                                // IsLoggedIn takes the gateway URI built by getUri.
                                bConnected = VideoOS.Platform.SDK.Environment.IsLoggedIn(OPCInterface.listGateway[service].getUri());
                            }
                            catch (Exception)
                            {
                                // If the login query throws, this gateway is skipped for this pass
                                // and its state and tags stay unchanged.
                                continue;
                            }

                            // A gateway counts as connected only when the SDK reports a login and
                            // the local boolIsLogged flag is also set. If intConnectionState
                            // differs from the enum's zero value, the connection event is
                            // triggered first and the trigger-event tags are republished.
                            if (bConnected && OPCInterface.listGateway[service].boolIsLogged)
                            {
                                /// Se lo stesso è già stato riconosciuto riconnesso genera l'evento di riconnessione
                                if (OPCInterface.listGateway[service].intConnectionState != default(enumGatewayValueConnection))
                                {
                                    /// Trigger gateway connection event
                                    OPCInterface.listGateway[service].setConnection_TriggerEvent();
                                    // The state is set to Connected right after the connection
                                    // event so the tags that follow reflect it. Only TriggerEvent
                                    // entities are republished, including intTriggerEventState and
                                    // intEnable.
                                    OPCInterface.listGateway[service].intConnectionState = enumGatewayValueConnection.Connected;

                                    /// Update presenti trigger Event
                                    for (int index = 0; index < OPCInterface.listGateway[service].listEntity.Count; index++)
                                    {
                                        if (OPCInterface.listGateway[service].listEntity[index].intType == enumEntityValueType.TriggerEvent)
                                        {
                                            OPC_TAG_Update(OPCInterface.listGateway[service].listEntity[index].indexTAG_intMotionStarted, OPCInterface.listGateway[service].listEntity[index].intMotionStarted, service);
                                            OPC_TAG_Update(OPCInterface.listGateway[service].listEntity[index].indexTAG_intPTZManualSessionStarted, OPCInterface.listGateway[service].listEntity[index].intPTZManualSessionStarted, service);
                                            OPC_TAG_Update(OPCInterface.listGateway[service].listEntity[index].indexTAG_intRecordingStarted, OPCInterface.listGateway[service].listEntity[index].intRecordingStarted, service);
                                            OPC_TAG_Update(OPCInterface.listGateway[service].listEntity[index].indexTAG_intSignalState, OPCInterface.listGateway[service].listEntity[index].intSignalState, service);
                                            OPC_TAG_Update(OPCInterface.listGateway[service].listEntity[index].indexTAG_intConnected, OPCInterface.listGateway[service].listEntity[index].intConnected, service);
                                            OPC_TAG_Update(OPCInterface.listGateway[service].listEntity[index].indexTAG_intState, OPCInterface.listGateway[service].listEntity[index].intState, service);
                                            OPC_TAG_Update(OPCInterface.listGateway[service].listEntity[index].indexTAG_intTriggerEventState, OPCInterface.listGateway[service].listEntity[index].intTriggerEventState, service);
                                            OPC_TAG_Update(OPCInterface.listGateway[service].listEntity[index].indexTAG_intCommand, OPCInterface.listGateway[service].listEntity[index].intCommand, service);
                                            OPC_TAG_Update(OPCInterface.listGateway[service].listEntity[index].indexTAG_intEnable, OPCInterface.listGateway[service].listEntity[index].intEnable, service);
                                        }
                                    }
                                }
                                // Every confirmed pass writes Connected and republishes the
                                // gateway connection tag, even when the value has not changed.
                                OPCInterface.listGateway[service].intConnectionState = enumGatewayValueConnection.Connected;
                                OPC_TAG_Update(OPCInterface.listGateway[service].indexTAG_intConnectionState, OPCInterface.listGateway[service].intConnectionState);
                            }
                            else
                            {
                                // Every pass that finds no login first resets the gateway, so
                                // clients see Disconnected until a new login succeeds.
                                MILESTONE_Disconnected(service);

                                if (!OPCInterface.listGateway[service].strIP.StartsWith("http://"))
                                {
                                    OPCInterface.listGateway[service].strIP = "http://" + OPCInterface.listGateway[service].strIP;
                                }
                                Uri uriUrl = new Uri(OPCInterface.listGateway[service].strIP);
                                string networkUsername = "";
                                string networkPassword = "";
                                // Both credential objects are given values before the switch, so
                                // each branch leaves them assigned. AddServer uses only one of
                                // them.
                                CredentialCache credentialCache = Util.BuildCredentialCache(uriUrl, networkUsername, networkPassword, "Basic");
                                NetworkCredential credentialNetwork = CredentialCache.DefaultNetworkCredentials;

                                #region Authentication
                                // Type 1 wraps the configured user and password in a
                                // NetworkCredential. Type 2 puts them into a Basic credential
                                // cache. Type 3 and any other value use the process's default
                                // network credentials.
                                switch (OPCInterface.listGateway[service].intConnectionType)
                                {
                                    case 1: //Windows AD.
                                        {
                                            networkUsername = OPCInterface.listGateway[service].strUserName;
                                            networkPassword = OPCInterface.listGateway[service].strPassword;
                                            credentialNetwork = new NetworkCredential(networkUsername, networkPassword);  
                                            break;
                                        }
                                    case 2: //Basic auth.
                                        {
                                            networkUsername = OPCInterface.listGateway[service].strUserName;
                                            networkPassword = OPCInterface.listGateway[service].strPassword;
                                            credentialCache = Util.BuildCredentialCache(uriUrl, networkUsername, networkPassword, "Basic");
                                            break;
                                        }
                                    case 3: //Current user.
                                        {
                                            credentialNetwork = CredentialCache.DefaultNetworkCredentials;
                                            break; 
                                        }
                                    // For an unlisted type, the same objects as before the switch
                                    // are rebuilt, so the outcome matches type 3.
                                    default: //Current user.
                                        {
                                            credentialCache = Util.BuildCredentialCache(uriUrl, networkUsername, networkPassword, "Basic");//Credential Cache.
                                            credentialNetwork = CredentialCache.DefaultNetworkCredentials;//NetworkCredential.
                                            break;
                                        }
                                }
                                #endregion

                                // MILESTONE_Disconnected cleared boolIsLogged earlier in this
                                // branch, which is what lets this block run after a lost login.
                                if (!OPCInterface.listGateway[service].boolIsLogged)
                                {
                                    /// AddServer
                                    try
                                    {
                                        /// Autenticazione Basic
                                        if (OPCInterface.listGateway[service].intConnectionType == 2)
                                        {
                                            // Only type 2 hands the credential cache to the SDK.
                                            // Every other type passes credentialNetwork below.
                                            VideoOS.Platform.SDK.Environment.AddServer(uriUrl, credentialCache, false);
                                        }
                                        else
                                        {
                                            VideoOS.Platform.SDK.Environment.AddServer(uriUrl, credentialNetwork, false);
                                        }

                                        OPC_LOG(default(enumImageLOG), "Milestone", "Connection in progress  [Add Server " + uriUrl + "]");
                                    }
                                    catch (Exception)
                                    {
                                        // If AddServer fails, the gateway is reset and logged as
                                        // disconnected, and the pass moves on to the next gateway.
                                        // The same gateway is tried again on the next pass.
                                        MILESTONE_Disconnected(service);
                                        OPC_LOG(enumImageLOG.Error, "Milestone", "Disconnected [Gateway: " + OPCInterface.listGateway[service].strDescription + "]");
                                        continue;
                                    }

                                    /// Login Milestone
                                    try
                                    {
                                        // && binds tighter than ||, so the condition reads as "all
                                        // XML object lists are empty" or "an alignment has been
                                        // started". Either case loads devices with enabled.
                                        // Otherwise the gateway's own eAutoAlignmentConfig is
                                        // used.
                                        if (XMLInterface.listObjectsCamera.Count == 0 &&
                                           XMLInterface.listObjectsInput.Count == 0 &&
                                           XMLInterface.listObjectsMicrophone.Count == 0 &&
                                           XMLInterface.listObjectsOutput.Count == 0 &&
                                           XMLInterface.listObjectsScreen.Count == 0 &&
                                           XMLInterface.listObjectsServer.Count == 0 &&
                                           XMLInterface.listObjectsSpeaker.Count == 0 &&
                                           XMLInterface.listObjectsTriggerEvent.Count == 0 &&
                                           XMLInterface.listObjectsUnknown.Count == 0 ||
                                           (OPCInterface.listGateway[service].eAlignmentState == enumGatewayAutoAlignmentStatus.StartManualAlignment || OPCInterface.listGateway[service].eAlignmentState == enumGatewayAutoAlignmentStatus.StartAutomaticAlignment))
                                        {
                                            MILESTONE_setEventDevice(service, enumGatewayAutoAlignmentConfig.enabled);
                                        }
                                        else
                                        {
                                            MILESTONE_setEventDevice(service, OPCInterface.listGateway[service].eAutoAlignmentConfig);
                                        }

                                        // All tags are refreshed only after the device set has
                                        // been loaded for this gateway. A failed login has already
                                        // been logged and left the gateway not logged in.
                                        OPC_Tags_Update(true);
                                        // boolIsLogged is read again because the device load above
                                        // is what leaves it set after a good login. Success is
                                        // logged only in that case.
                                        if (OPCInterface.listGateway[service].boolIsLogged)
                                            OPC_LOG(default(enumImageLOG), "Milestone", "Connection in progress  [" + uriUrl + "Login succeeded]");
                                    }
                                    catch (Exception)
                                    {
                                        // If the login throws, the gateway is reset and logged,
                                        // and the loop moves on. Tags already refreshed for
                                        // earlier gateways are kept.
                                        MILESTONE_Disconnected(service);
                                        OPC_LOG(enumImageLOG.Error, "Milestone", "Disconnected [Gateway: " + OPCInterface.listGateway[service].strDescription + "]");
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The lock is released here and again after the catch, so a pass that throws
                    // does not block later passes.
                    lock_Connection = false;
                    OPC_LOG(enumImageLOG.Error, "Milestone", string.Format("Connection check failed: {0}", e.Message));
                }
                
                lock_Connection = false;
                #endregion
            }
            // connectionThread is aborted at the end of every call, including a call that found
            // lock_Connection held and checked nothing.
            connectionThread.Abort();

        }
        #endregion
    }
}
