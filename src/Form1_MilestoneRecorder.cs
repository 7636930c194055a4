/*
 * Starts status monitoring for one recording server of a gateway and turns the VMS items it finds
 * into gateway entities. MILESTONE_ConnectionRecorder opens a status session on the recorder,
 * subscribes to event and configuration status, and fills the gateway's per-kind item
 * dictionaries. It then passes each found item to MILESTONE_InitEntity and finally subscribes to
 * device status for every collected id. MILESTONE_InitEntity finds or creates the matching
 * OPC_Entity, records new items in the XMLInterface object lists using the type name from
 * MILESTONE_getTypeFromSDKKind, and sets licence flags from form-wide camera and event counters.
 * The session must exist before any subscription, and entities are registered before the device
 * subscription is sent.
 */
using System;
using System.Collections.Generic;
using VideoOS.Platform;
using VideoOS.Common.Integration.Definition;

namespace OPC_Milestone
{
    public partial class Form1
    {
     /// <summary>
     /// Indexes OPCInterface.listGateway with g and that gateway's recordingServer list with rs,
     /// and passes cmdAutoAlignment unchanged to every MILESTONE_InitEntity call. Both the session
     /// start and the rest of the work sit inside catch blocks, so no exception leaves this method;
     /// failures only show up in the log and in the state left behind.
     /// </summary>
     public void MILESTONE_ConnectionRecorder(int g, int rs, enumGatewayAutoAlignmentConfig cmdAutoAlignment)
        {
            try
            {
                int nPositionUsedSubscribeDevice = 0;



                // The same Medium-or-High guard wraps every progress message, so at lower detail
                // only the session result and errors are logged.
                if ((LOGdetail == enumLOGdetail.Medium) || (LOGdetail == enumLOGdetail.High))
                {
                    // Formatting an empty template yields an empty string, so this writes a blank
                    // log entry that separates one recorder's messages from the next.
                    OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("", new string[] { }));
                    OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("Recording Server [{0}] Start Status Session...", OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Name));
                }


                // Despite its name, this list holds every child of the gateway's management server
                // item; it is used only for the server-side trigger-event search further down.
                List<Item> allCameras = OPCInterface.listGateway[g].itemServer.GetChildren();
                // The item dictionaries belong to the gateway, not to recorder rs, so every call
                // for another recorder of the same gateway replaces them. They stay null until a
                // session starts successfully, which callers reading them after a failure must
                // allow for.
                OPCInterface.listGateway[g].objAllCameras = null;
                OPCInterface.listGateway[g].objAllMicrophone = null;
                OPCInterface.listGateway[g].objAllOutput = null;
                OPCInterface.listGateway[g].objAllInputEvent = null;
                OPCInterface.listGateway[g].objAllSpeaker = null;
                OPCInterface.listGateway[g].objAllScreen = null;
                OPCInterface.listGateway[g].objAllServer = null;
                OPCInterface.listGateway[g].objAllTriggerEvent = null;
                // Both subscription collections are emptied first, so they hold only the ids
                // gathered in this run before being sent to the recorder.
                OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Clear();
                OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseDeviceIds.Clear();


                // Children of the recorder item are the source for all device discovery and for
                // the recorder-local trigger events.
                List<Item> allRecorderConnectedServersArray = OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.GetChildren();
                _ = OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Properties["Address"];
                // The status client is built from the recorder's own server URI, so each recorder
                // gets its own client object stored on its OPC_RecordingServer.
                Uri serverUri = OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.FQID.ServerId.Uri;
                OPCInterface.listGateway[g].recordingServer[rs].objClient = new VideoOS.Platform.SDK.Proxy.Status2.RecorderStatusService2(serverUri);
                // The product 60 × 60 × 1000 gives 3,600,000, which in milliseconds is one hour.
                OPCInterface.listGateway[g].recordingServer[rs].objClient.Timeout = 60 * 60 * 1000;


                // IsOk records whether a session id was obtained; it alone chooses between
                // discovery and the reset branch below.
                bool IsOk = false;
                try
                {
                    if ((LOGdetail == enumLOGdetail.Medium) || (LOGdetail == enumLOGdetail.High))
                    {
                        OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("Recording Server [{0}] Start Status Session. In progress ...", OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Name));
                    }

                    // The gateway's login token is used here and for every later subscribe call on
                    // this session.
                    Guid objSessionId = OPCInterface.listGateway[g].recordingServer[rs].objClient.StartStatusSession(OPCInterface.listGateway[g].objLoginSettings.Token);
                    OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("Recording Server [{0}] Start Status Session. Started and Updated new Session with success! SessionGuid[{1}", OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Name, objSessionId.ToString()));
                    // The stored session id is required by all three subscribe calls that follow.
                    OPCInterface.listGateway[g].recordingServer[rs].objSessionId = objSessionId;
                    IsOk = true;
                }
                catch (Exception ex)
                {
                    // A failure here is logged at Info level and caught locally, so control
                    // continues to the else branch instead of the outer catch.
                    OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("Recording Server [{0}] Start Status Session. Exception on StartStatusSession(). {1}", OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Name, ex.ToString()));
                }


                // Everything from here on needs a live session; without one no events, devices or
                // configuration are subscribed.
                if (IsOk)
                {
                    if ((LOGdetail == enumLOGdetail.Medium) || (LOGdetail == enumLOGdetail.High))
                    {
                        OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("Recording Server [{0}] Start Status Session. Read device...", OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Name));
                    }

                    // The trigger-event dictionary is created even when trigger events are
                    // filtered out, so its Count and Values are usable further down.
                    OPCInterface.listGateway[g].objAllTriggerEvent = new Dictionary<Guid, Item>();

                    // Trigger events are collected only when the filter enables them, from two
                    // sources: the recorder's children and the management server's children.
                    if (OPCInterface.objFilterItemsDisplayed.isTriggerEventEnabled)
                    {
                        // Recorder-local events are searched first, keyed by the recorder item's
                        // ObjectId.
                        List<Item> onlyEventRecorderConnectedLocalArray = MILESTONE_FindAllEvents(allRecorderConnectedServersArray, OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.FQID.ObjectId);
                        foreach (Item it in onlyEventRecorderConnectedLocalArray)
                        {
                            // ContainsKey keeps the first item stored for a Guid, so an event
                            // found under the recorder wins over the same event found under the
                            // management server.
                            if (!OPCInterface.listGateway[g].objAllTriggerEvent.ContainsKey(it.FQID.ObjectId))
                                OPCInterface.listGateway[g].objAllTriggerEvent[it.FQID.ObjectId] = it;
                            // Each trigger-event id goes into both the event and the device
                            // subscription collections.
                            OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(it.FQID.ObjectId);
                            OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseDeviceIds.Add(it.FQID.ObjectId);
                        }


                        // Server-side events are searched in the management server's children,
                        // keyed by the server item's ObjectId.
                        List<Item> onlyEventRecorderConnectedServerArray = MILESTONE_FindAllEvents(allCameras, OPCInterface.listGateway[g].itemServer.FQID.ObjectId);
                        foreach (Item it in onlyEventRecorderConnectedServerArray)
                        {
                            if (!OPCInterface.listGateway[g].objAllTriggerEvent.ContainsKey(it.FQID.ObjectId))
                                OPCInterface.listGateway[g].objAllTriggerEvent[it.FQID.ObjectId] = it;
                            OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(it.FQID.ObjectId);
                            OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseDeviceIds.Add(it.FQID.ObjectId);
                        }
                    }

                    // These seven built-in event types are subscribed whenever a session exists,
                    // independent of every display filter.
                    OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.CommunicationError);
                    OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.CommunicationStarted);
                    OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.CommunicationStopped);
                    OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.DeviceSettingsChanged);
                    OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.DeviceSettingsChangedError);
                    OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.HardwareSettingsChanged);
                    OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.HardwareSettingsChangedError);
                    // The remaining event types need the recording-server filter and the matching
                    // per-kind display flag; camera events also need their own flag in
                    // objFilterEventsEnabled.
                    if (OPCInterface.objFilterItemsDisplayed.isRecordingServerEnabled)
                    {
                        _ = OPCInterface.objFilterItemsDisplayed.isSpeakerDisplayed;
                        // Output events are added as a group of three: activated, changed and
                        // deactivated.
                        if (OPCInterface.objFilterItemsDisplayed.isOutputDisplayed)
                        {
                            OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.OutputActivated);
                            OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.OutputChanged);
                            OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.OutputDeactivated);
                        }
                        // With cameras displayed, each of the three camera event pairs (recording,
                        // motion, PTZ manual session) is added only if its own event flag is
                        // enabled.
                        if (OPCInterface.objFilterItemsDisplayed.isCameraDisplayed)
                        {
                            if (OPCInterface.objFilterEventsEnabled.isCameraRecordingEventEnabled)
                            {
                                OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.RecordingStarted);
                                OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.RecordingStopped);
                            }
                            if (OPCInterface.objFilterEventsEnabled.isCameraMotionDetectorEventEnabled)
                            {
                                OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.MotionStarted);
                                OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.MotionStopped);
                            }
                            if (OPCInterface.objFilterEventsEnabled.isCameraPtzEventEnabled)
                            {
                                OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.PTZManualSessionStarted);
                                OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.PTZManualSessionStopped);
                            }
                        }

                        _ = OPCInterface.objFilterItemsDisplayed.isMicrophoneDisplayed;
                        // Input events are added as a group of three, mirroring the output group
                        // above.
                        if (OPCInterface.objFilterItemsDisplayed.isInputDisplayed)
                        {
                            OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.InputActivated);
                            OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.InputChanged);
                            OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Add(BuiltInEventTypes.EventIDs.InputDeactivated);
                        }
                    }

                    // The collection is copied into an array sized to its Count, which is the form
                    // SubscribeEventStatus takes.
                    Guid[] arraySubscribeEvent = new Guid[OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.Count];
                    OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseEventIds.CopyTo(arraySubscribeEvent);

                    // Event subscription is sent before device discovery, so it covers only the
                    // event types chosen above.
                    OPCInterface.listGateway[g].recordingServer[rs].objClient.SubscribeEventStatus(OPCInterface.listGateway[g].objLoginSettings.Token, OPCInterface.listGateway[g].recordingServer[rs].objSessionId, arraySubscribeEvent);
                    // Configuration status is subscribed with true on the same session.
                    OPCInterface.listGateway[g].recordingServer[rs].objClient.SubscribeConfigurationStatus(OPCInterface.listGateway[g].objLoginSettings.Token, OPCInterface.listGateway[g].recordingServer[rs].objSessionId, true);

                    // iIDGlobal is passed as the position argument of every MILESTONE_InitEntity
                    // call and is not changed here, so each call receives 0.
                    int iIDGlobal = 0;

                    // Each kind's dictionary is replaced by a new empty one even when its kind is
                    // hidden, so the later Count sum and loops see zero items rather than null.
                    OPCInterface.listGateway[g].objAllCameras = new Dictionary<Guid, Item>();
                    if (OPCInterface.objFilterItemsDisplayed.isCameraDisplayed)
                    {
                        // Cameras are looked up among the recorder's children using the recorder's
                        // FQID.ServerId.Id, and the finder fills the given dictionary.
                        MILESTONE_FindAllCameras(allRecorderConnectedServersArray, OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.FQID.ServerId.Id, OPCInterface.listGateway[g].objAllCameras);
                        foreach (Item itemCamera in OPCInterface.listGateway[g].objAllCameras.Values)
                        {
                            // Each camera becomes or refreshes a gateway entity; this is where the
                            // camera licence counter is advanced.
                            MILESTONE_InitEntity(itemCamera, g, iIDGlobal, enumEntityValueType.Camera, cmdAutoAlignment);
                        }
                        if ((LOGdetail == enumLOGdetail.Medium) || (LOGdetail == enumLOGdetail.High))
                        {
                            OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("Recording Server [{0}] Start Status Session. Num.Camera read[{1}]", OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Name, OPCInterface.listGateway[g].objAllCameras.Values.Count));
                        }
                    }

                    // Microphones follow the same pattern as cameras: new dictionary, filter
                    // check, find, then MILESTONE_InitEntity for each.
                    OPCInterface.listGateway[g].objAllMicrophone = new Dictionary<Guid, Item>();
                    if (OPCInterface.objFilterItemsDisplayed.isMicrophoneDisplayed)
                    {
                        MILESTONE_FindAllMicrophone(allRecorderConnectedServersArray, OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.FQID.ServerId.Id, OPCInterface.listGateway[g].objAllMicrophone);
                        foreach (Item itemMicrophone in OPCInterface.listGateway[g].objAllMicrophone.Values)
                        {
                            MILESTONE_InitEntity(itemMicrophone, g, iIDGlobal, enumEntityValueType.Microphone, cmdAutoAlignment);
                        }
                        if ((LOGdetail == enumLOGdetail.Medium) || (LOGdetail == enumLOGdetail.High))
                        {
                            OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("Recording Server [{0}] Start Status Session. Num.Mic read[{1}]", OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Name, OPCInterface.listGateway[g].objAllMicrophone.Values.Count));
                        }
                    }

                    // Outputs follow the same find-then-init pattern, gated by isOutputDisplayed.
                    OPCInterface.listGateway[g].objAllOutput = new Dictionary<Guid, Item>();
                    if (OPCInterface.objFilterItemsDisplayed.isOutputDisplayed)
                    {
                        MILESTONE_FindAllOutput(allRecorderConnectedServersArray, OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.FQID.ServerId.Id, OPCInterface.listGateway[g].objAllOutput);
                        foreach (Item itemOutput in OPCInterface.listGateway[g].objAllOutput.Values)
                        {
                            MILESTONE_InitEntity(itemOutput, g, iIDGlobal, enumEntityValueType.Output, cmdAutoAlignment);
                        }
                        if ((LOGdetail == enumLOGdetail.Medium) || (LOGdetail == enumLOGdetail.High))
                        {
                            OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("Recording Server [{0}] Start Status Session. Num.Output read[{1}]", OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Name, OPCInterface.listGateway[g].objAllOutput.Values.Count));
                        }
                    }

                    // Inputs are stored in objAllInputEvent and registered as
                    // enumEntityValueType.Input entities.
                    OPCInterface.listGateway[g].objAllInputEvent = new Dictionary<Guid, Item>();
                    if (OPCInterface.objFilterItemsDisplayed.isInputDisplayed)
                    {
                        MILESTONE_FindAllInputEvent(allRecorderConnectedServersArray, OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.FQID.ServerId.Id, OPCInterface.listGateway[g].objAllInputEvent);
                        foreach (Item itemInputEvent in OPCInterface.listGateway[g].objAllInputEvent.Values)
                        {
                            MILESTONE_InitEntity(itemInputEvent, g, iIDGlobal, enumEntityValueType.Input, cmdAutoAlignment);
                        }
                        if ((LOGdetail == enumLOGdetail.Medium) || (LOGdetail == enumLOGdetail.High))
                        {
                            OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("Recording Server [{0}] Start Status Session. Num.Input read[{1}]", OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Name, OPCInterface.listGateway[g].objAllInputEvent.Values.Count));
                        }
                    }

                    // Speakers follow the same pattern, gated by isSpeakerDisplayed.
                    OPCInterface.listGateway[g].objAllSpeaker = new Dictionary<Guid, Item>();
                    if (OPCInterface.objFilterItemsDisplayed.isSpeakerDisplayed)
                    {
                        MILESTONE_FindAllSpeaker(allRecorderConnectedServersArray, OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.FQID.ServerId.Id, OPCInterface.listGateway[g].objAllSpeaker);
                        foreach (Item itemSpeaker in OPCInterface.listGateway[g].objAllSpeaker.Values)
                        {
                            MILESTONE_InitEntity(itemSpeaker, g, iIDGlobal, enumEntityValueType.Speaker, cmdAutoAlignment);
                        }
                        if ((LOGdetail == enumLOGdetail.Medium) || (LOGdetail == enumLOGdetail.High))
                        {
                            OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("Recording Server [{0}] Start Status Session. Num.Speaker read[{1}]", OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Name, OPCInterface.listGateway[g].objAllSpeaker.Values.Count));
                        }
                    }

                    // Unlike the kinds above, screens are looked up without any display-filter
                    // check.
                    OPCInterface.listGateway[g].objAllScreen = new Dictionary<Guid, Item>();
                    MILESTONE_FindAllScreen(allRecorderConnectedServersArray, OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.FQID.ServerId.Id, OPCInterface.listGateway[g].objAllScreen);
                    foreach (Item itemScreen in OPCInterface.listGateway[g].objAllScreen.Values)
                    {
                        MILESTONE_InitEntity(itemScreen, g, iIDGlobal, enumEntityValueType.Screen, cmdAutoAlignment);
                        // This log call sits inside the loop, so with three screens the same count
                        // [3] is written three times, and with none nothing is logged.
                        if ((LOGdetail == enumLOGdetail.Medium) || (LOGdetail == enumLOGdetail.High))
                        {
                            OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("Recording Server [{0}] Start Status Session. Num.Screen read[{1}]", OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Name, OPCInterface.listGateway[g].objAllScreen.Values.Count));
                        }
                    }

                    // Servers, like screens, are found without a filter check, and their count is
                    // logged once per found item.
                    OPCInterface.listGateway[g].objAllServer = new Dictionary<Guid, Item>();
                    MILESTONE_FindAllServer(allRecorderConnectedServersArray, OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.FQID.ServerId.Id, OPCInterface.listGateway[g].objAllServer);
                    foreach (Item itemServer in OPCInterface.listGateway[g].objAllServer.Values)
                    {
                        MILESTONE_InitEntity(itemServer, g, iIDGlobal, enumEntityValueType.Server, cmdAutoAlignment);
                        if ((LOGdetail == enumLOGdetail.Medium) || (LOGdetail == enumLOGdetail.High))
                        {
                            OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("Recording Server [{0}] Start Status Session. Num.Server read[{1}]", OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Name, OPCInterface.listGateway[g].objAllServer.Values.Count));
                        }
                    }

                    // Sums the eight dictionaries; for example 5 cameras, 2 inputs, 1 server and 3
                    // trigger events give 11. The value is used only in log lines; the array sent
                    // below is built from subscribeTheseDeviceIds.
                    int arraySubscribeDeviceSize = OPCInterface.listGateway[g].objAllCameras.Count + OPCInterface.listGateway[g].objAllMicrophone.Count + OPCInterface.listGateway[g].objAllOutput.Count + OPCInterface.listGateway[g].objAllInputEvent.Count + OPCInterface.listGateway[g].objAllSpeaker.Count + OPCInterface.listGateway[g].objAllScreen.Count + OPCInterface.listGateway[g].objAllServer.Count + OPCInterface.listGateway[g].objAllTriggerEvent.Count;

                    if ((LOGdetail == enumLOGdetail.Medium) || (LOGdetail == enumLOGdetail.High))
                    {
                        OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("Recording Server [{0}] Start Status Session. arraySubscribeDevice size [{1}]", OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Name, arraySubscribeDeviceSize));
                    }


                    // Device ids are gathered from every dictionary in a fixed order: cameras,
                    // microphones, outputs, inputs, speakers, screens, servers, trigger events.
                    foreach (Item itemCamera in OPCInterface.listGateway[g].objAllCameras.Values)
                    {
                        OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseDeviceIds.Add(itemCamera.FQID.ObjectId);
                    }
                    foreach (Item itemCamera in OPCInterface.listGateway[g].objAllMicrophone.Values)
                    {
                        OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseDeviceIds.Add(itemCamera.FQID.ObjectId);
                    }
                    foreach (Item itemCamera in OPCInterface.listGateway[g].objAllOutput.Values)
                    {
                        OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseDeviceIds.Add(itemCamera.FQID.ObjectId);
                    }
                    foreach (Item itemCamera in OPCInterface.listGateway[g].objAllInputEvent.Values)
                    {
                        OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseDeviceIds.Add(itemCamera.FQID.ObjectId);
                    }
                    foreach (Item itemCamera in OPCInterface.listGateway[g].objAllSpeaker.Values)
                    {
                        OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseDeviceIds.Add(itemCamera.FQID.ObjectId);
                    }
                    foreach (Item itemCamera in OPCInterface.listGateway[g].objAllScreen.Values)
                    {
                        OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseDeviceIds.Add(itemCamera.FQID.ObjectId);
                    }
                    foreach (Item itemCamera in OPCInterface.listGateway[g].objAllServer.Values)
                    {
                        OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseDeviceIds.Add(itemCamera.FQID.ObjectId);
                    }
                    foreach (Item itemCamera in OPCInterface.listGateway[g].objAllTriggerEvent.Values)
                    {
                        OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseDeviceIds.Add(itemCamera.FQID.ObjectId);
                    }





                    if ((LOGdetail == enumLOGdetail.Medium) || (LOGdetail == enumLOGdetail.High))
                    {
                        // nPositionUsedSubscribeDevice is logged as it stands.
                        OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("Recording Server [{0}] Start Status Session. arraySubscribeDevice position used [{1}] size [{2}]", OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Name, nPositionUsedSubscribeDevice, arraySubscribeDeviceSize));
                    }

                    // Device status is subscribed last, after MILESTONE_InitEntity has registered
                    // every entity, with the ids converted to an array in the order they were
                    // gathered.
                    OPCInterface.listGateway[g].recordingServer[rs].objClient.SubscribeDeviceStatus(OPCInterface.listGateway[g].objLoginSettings.Token, OPCInterface.listGateway[g].recordingServer[rs].objSessionId, OPCInterface.listGateway[g].recordingServer[rs].subscribeTheseDeviceIds.ToArray());


                    if ((LOGdetail == enumLOGdetail.Medium) || (LOGdetail == enumLOGdetail.High))
                    {
                        OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("Recording Server [{0}] Start Status Session: Completed!", OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Name));
                        OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("", new string[] { }));
                    }
                }
                else
                {
                    // new Guid() is Guid.Empty; it replaces any earlier session id of this
                    // recorder, and the device dictionaries stay null from the reset above.
                    Guid guid;
                    guid = new Guid();
                    OPCInterface.listGateway[g].recordingServer[rs].objSessionId = guid;
                }
            }
            catch (Exception ex)
            {
                // Any exception after the session started lands here; the stored session id is
                // kept, and the dictionaries and subscription collections may be partly filled.
                OPC_LOG(enumImageLOG.Attention, "OPC Server", string.Format("Recording Server [{0}] can not Start Status Session. {1}", OPCInterface.listGateway[g].recordingServer[rs].itemRecorder.Name, ex.ToString()));
                if ((LOGdetail == enumLOGdetail.Medium) || (LOGdetail == enumLOGdetail.High))
                {
                    OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("", new string[] { }));
                }
            }
        }


        /// <summary>
        /// Maps a Kind Guid to the name text stored in an ObjectClass entry when
        /// MILESTONE_InitEntity adds a new item to the XML object lists.
        /// </summary>
        public string MILESTONE_getTypeFromSDKKind(Guid Kind)
        {
            // The checks run in order and return on the first equal Kind, so each Kind value
            // yields exactly one name.
            if (Kind == VideoOS.Platform.Kind.Alert) return "Alert";
            if (Kind == VideoOS.Platform.Kind.Bookmark) return "Bookmark";
            if (Kind == VideoOS.Platform.Kind.Camera) return "Camera";
            if (Kind == VideoOS.Platform.Kind.Folder) return "Folder";
            if (Kind == VideoOS.Platform.Kind.InputEvent) return "InputEvent";
            if (Kind == VideoOS.Platform.Kind.Matrix) return "Matrix";
            if (Kind == VideoOS.Platform.Kind.Microphone) return "Microphone";
            if (Kind == VideoOS.Platform.Kind.Output) return "Output";
            if (Kind == VideoOS.Platform.Kind.PlaybackController) return "PlaybackController";
            if (Kind == VideoOS.Platform.Kind.Preset) return "Preset";
            if (Kind == VideoOS.Platform.Kind.Role) return "Role";
            if (Kind == VideoOS.Platform.Kind.Screen) return "Screen";
            if (Kind == VideoOS.Platform.Kind.Server) return "Server";
            if (Kind == VideoOS.Platform.Kind.SmartWall) return "SmartWall";
            if (Kind == VideoOS.Platform.Kind.SmartWallPreset) return "SmartWallPreset";
            if (Kind == VideoOS.Platform.Kind.Speaker) return "Speaker";
            if (Kind == VideoOS.Platform.Kind.TimeProfile) return "TimeProfile";
            if (Kind == VideoOS.Platform.Kind.TransactSource) return "TransactSource";
            if (Kind == VideoOS.Platform.Kind.TriggerEvent) return "TriggerEvent";
            if (Kind == VideoOS.Platform.Kind.User) return "User";
            if (Kind == VideoOS.Platform.Kind.View) return "View";
            if (Kind == VideoOS.Platform.Kind.ViewItemInstance) return "ViewItemInstance";
            if (Kind == VideoOS.Platform.Kind.Window) return "Window";
            if (Kind == VideoOS.Platform.Kind.WorkSpace) return "WorkSpace";

            // Any Kind not listed above yields an empty string, so an entry built from it carries
            // no type name.
            return "";
        }

        /// <summary>
        /// Joins a VMS item to its entity of gateway g, found by its Guid. With alignment enabled an
        /// item not yet known becomes a new entity and is added to ListObject.xml; with alignment
        /// disabled only the items already in ListObject.xml become entities.
        /// </summary>
        public void MILESTONE_InitEntity(Item item, int g, int position, enumEntityValueType type, enumGatewayAutoAlignmentConfig cmdAutoAlignment)
        {
            // The gateway object is read once and used for the entity lookup, slot allocation and
            // recorder-name search.
            OPC_Gateway gateway = OPCInterface.listGateway[g];
            // The lookup also receives the item's name and Kind; a return of
            // Config._GUID_NO_FOUND_IN_LISTENTITY marks an item that has no entity yet.
            int index = gateway.getIndexListEntityByGuid(item.FQID.ObjectId, item.Name, item.FQID.Kind);
            bool isNew = index == Config._GUID_NO_FOUND_IN_LISTENTITY;
            if (isNew)
            {
                // With alignment disabled an unknown item is dropped here, before any entity
                // field, XML list or licence counter is touched.
                if (cmdAutoAlignment == enumGatewayAutoAlignmentConfig.disabled) { return; }
                // A free slot in listEntity is reused before the list is grown.
                index = gateway.getFirstEmptyPosition();
                if (index == Config._GUID_NO_FREE_POSITION)
                {
                    // The index is taken from Count before Add, so it equals the new entity's
                    // position; with 12 entities the new one gets index 12 and the list grows to
                    // 13.
                    index = gateway.listEntity.Count;
                    gateway.listEntity.Add(new OPC_Entity(index));
                }
            }

            // The recording server is the one that holds the item; trigger events belong to the management server.
            string recordingServer = gateway.itemServer != null ? gateway.itemServer.Name : "";
            // Every recorder of the gateway is checked, so if several match, the last one's name
            // is kept; with no match the management server name, or an empty string when
            // itemServer is null, stays.
            foreach (OPC_RecordingServer recorder in gateway.recordingServer)
            {
                // Matching compares the recorder's ObjectId with the ServerId.Id carried by the
                // item.
                if (recorder.itemRecorder.FQID.ObjectId == item.FQID.ServerId.Id) { recordingServer = recorder.itemRecorder.Name; }
            }

            // Existing and new entities are filled the same way, so a known entity's item, name,
            // recorder and type are refreshed on every call.
            OPC_Entity entity = gateway.listEntity[index];
            entity.item = item;
            entity.GUID = item.FQID.ObjectId;
            entity.strName = item.Name;
            entity.strRecordingServer = recordingServer;
            entity.intType = type;
            // isConfigured is set for every item that reaches this point, whether it was new or
            // already known.
            entity.isConfigured = true;
            // Trigger events get extra initialisation after the common fields are set.
            if (type == enumEntityValueType.TriggerEvent) { entity.setInit_TriggerEvent(); }

            // Only new entities get an ID and an entry in the XML object lists; known ones keep
            // the ID they already have.
            if (isNew)
            {
                // An ID not yet inserted for this type is preferred; a result of 0 means none was
                // available, so the first empty ID is used instead.
                entity.intID = gateway.getFirstIDFromTypeEntityNoInserted(type);
                if (entity.intID == 0) { entity.intID = gateway.getFirstEmptyID(item); }

                List<ObjectClass> listObjects;
                // Picks the XMLInterface list that holds entries of this entity type; any type not
                // listed falls into listObjectsUnknown.
                switch (type)
                {
                    case enumEntityValueType.Camera: listObjects = XMLInterface.listObjectsCamera; break;
                    case enumEntityValueType.Input: listObjects = XMLInterface.listObjectsInput; break;
                    case enumEntityValueType.Microphone: listObjects = XMLInterface.listObjectsMicrophone; break;
                    case enumEntityValueType.Output: listObjects = XMLInterface.listObjectsOutput; break;
                    case enumEntityValueType.Speaker: listObjects = XMLInterface.listObjectsSpeaker; break;
                    case enumEntityValueType.Screen: listObjects = XMLInterface.listObjectsScreen; break;
                    case enumEntityValueType.Server: listObjects = XMLInterface.listObjectsServer; break;
                    case enumEntityValueType.TriggerEvent: listObjects = XMLInterface.listObjectsTriggerEvent; break;
                    default: listObjects = XMLInterface.listObjectsUnknown; break;
                }
                // The item is added only when indexInListObject returns -1, matched against name,
                // object Guid, recorder name, server id and index, which keeps one entry per item.
                if (XMLInterface.indexInListObject(ref listObjects, item.Name, item.FQID.ObjectId.ToString(), recordingServer, item.FQID.ServerId.Id.ToString(), index) == -1)
                {
                    // The new entry stores the entity ID, the item name, the type name from
                    // MILESTONE_getTypeFromSDKKind, both Guids as text, the recorder name and the
                    // slot index.
                    listObjects.Add(new ObjectClass(entity.intID, item.Name, MILESTONE_getTypeFromSDKKind(item.FQID.Kind), item.FQID.ObjectId.ToString(), recordingServer, item.FQID.ServerId.Id.ToString(), index));
                    // The lists are saved after each added item, so discovering N new items writes
                    // the file N times.
                    XMLInterface.saveListObject();
                }
            }

            // Cameras and trigger events count against the licence, as OPC_StartVersionDemo counts them.
            if (type == enumEntityValueType.Camera)
            {
                // The counter spans all gateways and is advanced on every call for a camera,
                // including calls for entities that already existed.
                cameraCounterTotalForAllGateway++;
                // A camera is licensed while the running count stays within the maximum; with a
                // maximum of 10, the tenth camera is licensed and the eleventh is not.
                entity.isLicensed = cameraCounterTotalForAllGateway <= m_FormViewLicense.getLicenseMaxCamereLicensed_CORP();
            }
            else if (type == enumEntityValueType.TriggerEvent)
            {
                // Trigger events use their own counter and maximum in the same way as cameras.
                eventCounterTotalForAllGateway++;
                entity.isLicensed = eventCounterTotalForAllGateway <= m_FormViewLicense.getLicenseMaxEventLicensed_CORP();
            }
            else
            {
                // Every other entity type is always licensed, whatever the counters hold.
                entity.isLicensed = true;
            }
        }
    }
}
