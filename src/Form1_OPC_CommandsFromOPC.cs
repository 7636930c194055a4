/*
 * Turns writes from OPC clients into actions on the video system through the VideoOS SDK, and
 * publishes the resulting state back to OPC tags. timer_CommandSend_Tick drains the queued writes
 * under a lock, finds each tag by its handle, and dispatches on the tag's enumIsWrite to the
 * OPC_Command methods. Those methods check the license state, store the new value in the entity
 * cache held by OPCInterface, publish it with OPC_TAG_Update and refresh the tree, then call the
 * MILESTONE_Command helpers, which send SDK messages and report success as a bool. Trigger event
 * and camera event activations add entries to delay lists, and timer_TriggerEventReset_Tick counts
 * these down to return each entity to Normal. Recursive FindAll helpers walk SDK item trees, and
 * MILESTONE_DisconnectAll removes every server.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
//Milestone
using VideoOS.Platform;
using VideoOS.Platform.Messaging;



namespace OPC_Milestone
{
    //Manage all OPC Commands received from OPC Client
    public partial class Form1 : Form
    {
        //-----------------------------------------------------------------------------------------
        #region OPC COMMANDs
        /// <summary>
        /// OPC Command Change Reconnection Frequency.
        /// </summary>
        public void OPC_CommandChangeReconnectionFrequency(int NewValue)
        {
            // The range check, store and tag update all sit inside the try, so any exception logs
            // the same out-of-range message as a rejected value, and control still reaches the
            // timer restart below.
            try
            {
                // The connection timer is stopped first so its Tick cannot run while the setting
                // and interval are being changed; it is started again at the end on every path.
                GUI_Timer_Connection.Stop();
                //check the value range
                if ((NewValue >= Config._NUM_MIN_GATEWAY_NUM_RECONNECTION_ATTEMPTS) && (NewValue <= Config._NUM_MAX_GATEWAY_NUM_RECONNECTION_ATTEMPTS))
                {
                    // The old value is read for the log line before the settings field is
                    // overwritten.
                    OPC_LOG(enumImageLOG.Command, "OPC Server", "COMMAND: Change Reconnection frequency from " + OPCInterface.objSettings.intReconnectionFrequency.ToString() + "s to " + NewValue.ToString() + "s.");
                    // The value is stored in the shared settings object, and the tag and the timer
                    // interval are both taken from it afterwards.
                    OPCInterface.objSettings.intReconnectionFrequency = NewValue;

                    //update tag
                    OPC_TAG_Update(OPCInterface.objSettings.indexTAG_intReconnectionFrequency, OPCInterface.objSettings.intReconnectionFrequency);
                    // The tree is refreshed only after the tag has been updated, so both show the
                    // stored setting.
                    OPC_TreeView_Update();
                    // The new interval takes effect when the timer is restarted at the end of the
                    // method.
                    GUI_Timer_Connection.Interval = OPCInterface.objSettings.intReconnectionFrequency;
                }
                else { OPC_LOG(enumImageLOG.Attention, "OPC Server", "COMMAND failed: Reconnection frequency is without range. Value [" + NewValue.ToString() + "] range [" + Config._NUM_MIN_GATEWAY_NUM_RECONNECTION_ATTEMPTS.ToString() + " to " + Config._NUM_MAX_GATEWAY_NUM_RECONNECTION_ATTEMPTS.ToString() + "]."); }
            }
            catch (Exception) { OPC_LOG(enumImageLOG.Attention, "OPC Server", "COMMAND failed: Reconnection frequency is without range. Value [" + NewValue.ToString() + "] range [" + Config._NUM_MIN_GATEWAY_NUM_RECONNECTION_ATTEMPTS.ToString() + " to " + Config._NUM_MAX_GATEWAY_NUM_RECONNECTION_ATTEMPTS.ToString() + "]."); }

            // lockTimerConnection is cleared on every path, whether the value was accepted,
            // rejected or threw, before the timer is restarted.
            lockTimerConnection = false;
            // Start runs even after a rejected value, so a failed command never leaves the
            // connection timer stopped.
            GUI_Timer_Connection.Start(); //restart update to speed-up a new reconnection if needed
        }
        /// <summary>
        /// OPC Command Change System Update.
        /// </summary>
        public void OPC_CommandChangeSystemUpdate(int NewValue)
        {
            // Same pattern as the reconnection command: any exception is logged as an out-of-range
            // value, and the status timer restart below still runs.
            try
            {
                // The status timer is stopped while its setting and interval change, and it is
                // restarted on every path at the end of the method.
                GUI_Timer_Status.Stop();
                //check the value range
                if ((NewValue >= Config._NUM_MIN_GATEWAY_SYSTEM_STATUS_UPDATE) && (NewValue <= Config._NUM_MAX_GATEWAY_SYSTEM_STATUS_UPDATE))
                {
                    // The previous value is captured for the log before the assignment below
                    // replaces it.
                    OPC_LOG(enumImageLOG.Command, "OPC Server", "COMMAND: Change Status Update from " + OPCInterface.objSettings.intStatusUpdate_ms.ToString() + "s to " + NewValue.ToString() + "s.");
                    // The value goes into the shared settings object, which is the source for both
                    // the tag and the timer interval.
                    OPCInterface.objSettings.intStatusUpdate_ms = NewValue;

                    //update tag
                    OPC_TAG_Update(OPCInterface.objSettings.indexTAG_intStatusUpdate_ms, OPCInterface.objSettings.intStatusUpdate_ms);
                    // The tree is refreshed after the tag so both reflect the new setting.
                    OPC_TreeView_Update();
                    // The interval is applied now and takes effect when the timer is started again
                    // at the end of the method.
                    GUI_Timer_Status.Interval = OPCInterface.objSettings.intStatusUpdate_ms;
                }
                else { OPC_LOG(enumImageLOG.Attention, "OPC Server", "COMMAND failed: Status Update is without range. Value [" + NewValue.ToString() + "] range [" + Config._NUM_MIN_GATEWAY_SYSTEM_STATUS_UPDATE.ToString() + " to " + Config._NUM_MAX_GATEWAY_SYSTEM_STATUS_UPDATE.ToString() + "]."); }
            }
            catch (Exception) { OPC_LOG(enumImageLOG.Attention, "OPC Server", "COMMAND failed: Status Update is without range. Value [" + NewValue.ToString() + "] range [" + Config._NUM_MIN_GATEWAY_SYSTEM_STATUS_UPDATE.ToString() + " to " + Config._NUM_MAX_GATEWAY_SYSTEM_STATUS_UPDATE.ToString() + "]."); }
            // The restart is outside the try, so the status timer keeps running even when the
            // value was out of range or an exception was caught.
            GUI_Timer_Status.Start();
        }
        /// <summary>
        /// OPC Command Camera Event Activation.
        /// </summary>
        public void OPC_CommandCameraEventActivation(int IndexGateway, int IndexEntity, string strIndexEvent)
        {
            //licensed
            int intCameraLicensed = m_FormViewLicense.getLicenseMaxEventLicensed_CORP(); //max value licensed depends of License Type
            // The loop below counts only entities of type Camera that come before IndexEntity in
            // this gateway's list. For example, with entities [Camera, Output, Camera, Camera] and
            // IndexEntity 3, the count is 2 (indices 0 and 2).
            int intCameraCount = 0;
            bool cameraLimitOverPassed;


            // The loop bound is IndexEntity, so the target entity itself and any entities after it
            // are not counted.
            for (int i = 0; i < IndexEntity; i++) //cont how many cameras in Gateway
            {
                if (OPCInterface.listGateway[IndexGateway].listEntity[i].intType == enumEntityValueType.Camera)
                { intCameraCount++; }
            }
            cameraLimitOverPassed = false;
            if (intCameraCount <= intCameraLicensed) { cameraLimitOverPassed = true; }


            // Any one of three conditions lets the command through: a running demo, this entity
            // flagged isLicensed while the license state is Licensed, or the count flag set above.
            if ((OPC_LicenseState == LicenseState.DEMOversionRunning) || (OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed) || cameraLimitOverPassed)
            {
                // The event number is parsed with Convert.ToInt16 outside any try, so a
                // non-numeric string or one outside the short range throws to the caller. When the
                // call comes from timer_CommandSend_Tick, that exception is caught and logged
                // there.
                int intIndex = Convert.ToInt16(strIndexEvent);
                // The command value is 1-based. For example, a value of 3 selects entity index 2,
                // and a value of 0 gives -1, which the range check rejects.
                int intIndex_CameraEvent = intIndex - 1;
                // The trigger is looked up among the same gateway's entities, so the index must
                // fall inside that gateway's entity list.
                if ((intIndex_CameraEvent >= 0) && (intIndex_CameraEvent < OPCInterface.listGateway[IndexGateway].listEntity.Count))
                {
                    //get event to execute
                    try
                    {
                        //execute (send message) - see https://doc.developer.milestonesys.com/html/index.html?base=MessageCommandsAndEventsSdk/CVE176.html&tree=tree_4_7_6_17.html //https://doc.developer.milestonesys.com/html/index.html?base=MessageCommandsAndEventsSdk/CVE176.html&tree=tree_4_7_6_17.html
                        //FQID for the camera
                        FQID fqid = OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].item.FQID;
                        //Create a Message to execute trigger command
                        VideoOS.Platform.Messaging.Message message = new VideoOS.Platform.Messaging.Message(VideoOS.Platform.Messaging.MessageId.Control.TriggerCommand, fqid);
                        //FQID to the trigger
                        Item item = OPCInterface.listGateway[IndexGateway].listEntity[(short)Convert.ToInt16(intIndex_CameraEvent)].item;
                        // The message was built with the camera's FQID, and it is posted to the
                        // FQID of the trigger entity chosen by the event index. PostMessage is
                        // used here, while the MILESTONE_ helpers below use SendMessage.
                        FQID destination = item.FQID;
                        //Create a Message to execute trigger command
                        EnvironmentManager.Instance.PostMessage(message, (FQID)destination);

                        //save
                        OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intCameraEventActivation = (enumEntityValueCameraEventActivation)intIndex;

                        //update TAG
                        OPC_TAG_Update(OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].indexTAG_intCameraEventActivation, OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intCameraEventActivation, IndexGateway);
                        //log
                        OPC_LOG(enumImageLOG.Command, "OPC Server", "CAMERA EVENT ACTIVATION [" + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + "]. EVENT(" + intIndex_CameraEvent.ToString() + ") [" + item.Name + "]: Activated.");
                        //send to do later
                        int reset = OPCInterface.objSettings.intAutomaticCommandReset_Sec;
                        // The reset entry is added last, so it is queued only when posting, the
                        // cache write and the tag update all succeeded.
                        // timer_TriggerEventReset_Tick later sets intCameraEventActivation back to
                        // Normal and republishes the tag.
                        OPCInterface.listCommandToSendInDelay_CameraEventActivation.Add(new OPC_CommandToSendInDelay(reset, IndexGateway, IndexEntity, type_CommandToSendInDelay.Trigger_Event_Reset));
                    }
                    catch
                    {
                        // Any exception in the lookup, message post or tag update ends up here and
                        // is logged as a non-trigger index. No reset is queued in that case, and
                        // the cached activation value may or may not have been written, depending
                        // on where the exception occurred.
                        OPC_LOG(enumImageLOG.Error, "OPC Server", "COMMAND: no valid" + " Value Command: " + Convert.ToInt16(strIndexEvent) + ", Index Event is NOT a Trigger Event: " + intIndex_CameraEvent);
                    }
                }
                else
                {
                    // The index fell outside the gateway's entity list. Nothing is sent and no
                    // state is changed; the value is parsed again only to build the log text.
                    OPC_LOG(enumImageLOG.Error, "OPC Server", "COMMAND: no valid" + " Value Command: " + Convert.ToInt16(strIndexEvent) + ", Index Event: " + intIndex_CameraEvent);
                    return;
                }
            }
            else
            {
                // The license check failed, so no message is sent and neither the cache nor the
                // tags are touched.
                OPC_LOG(enumImageLOG.Attention, "OPC Server", "COMMAND: no valid - Camera is not licensed by BRADATO." + " Value Command: " + Convert.ToInt16(strIndexEvent));
            }
        }
        /// <summary>
        /// OPC Command Alignment State.
        /// </summary>
        public void OPC_CommandAlignmentState(int IndexGateway)
        {
            // Only DEMOversionExpired and none are refused; every other license state lets the
            // alignment request through.
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == LicenseState.none) { return; } //no license is registered

            // The gateway index is passed on with the StartManualAlignment status; this method
            // changes no cache or tag itself.
            MILESTONE_Data_Reload(IndexGateway, enumGatewayAutoAlignmentStatus.StartManualAlignment);
        }
        /// <summary>
        /// OPC Command Start Recording.
        /// </summary>
        public void OPC_CommandStartRecording(int IndexGateway, int IndexEntity)
        {
            // Only DEMOversionExpired and none stop the command. Any other license state reaches
            // the cache write below.
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == LicenseState.none) { return; } //no license is registered

            //save in cache
            OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intCommand = enumEntityValueCommand.StartRecording;

            //update TAGs   ---------------------------------
            OPC_TAG_Update(OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].indexTAG_intCommand, OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intCommand, IndexGateway);
            // The cache and the intCommand tag are updated before the item is checked, so the tag
            // shows StartRecording even when the item is null, is not a camera, or sending fails.
            OPC_TreeView_Update();
            //--------------------------------------------------


            //Camera Start Recording --------------------------------------------
            Item item = OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].item;
            // An entity without an SDK item cannot be addressed, so only an error is logged.
            if (item != null)
            {
                 // Only camera items receive StartRecordingCommand; an entity of any other kind
                 // gets an error log and no message.
                 if (item.FQID.Kind == Kind.Camera)
                {
                    // The helper returns false only when SendMessage threw; true does not confirm
                    // that recording actually started.
                    if (MILESTONE_CommandStartRecording(item.FQID))
                    {
                        // At High detail, the log uses 1-based gateway and entity numbers. For
                        // example, IndexGateway 0 and IndexEntity 4 print as "GATEWAY [1] CAMERA
                        // [5]".
                        if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Command, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] CAMERA [" + (IndexEntity + 1).ToString() + "]: " + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + ". COMMAND: Start Recording."); }
                        else { OPC_LOG(enumImageLOG.Command, "OPC Server", "CAMERA [" + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + "]. COMMAND: Start Recording."); }
                    }
                    else
                    {
                        // A failure is logged with the Command image at High detail but with the
                        // Error image at lower detail.
                        if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Command, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] CAMERA [" + (IndexEntity + 1).ToString() + "]: " + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + ". COMMAND: Failed Start Recording."); }
                        else { OPC_LOG(enumImageLOG.Error, "OPC Server", "CAMERA [" + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + "]. COMMAND: Failed Start Recording."); }
                    }
                }
                else { OPC_LOG(enumImageLOG.Error, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] ENTITY [" + (IndexEntity + 1).ToString() + "] is not a CAMERA. COMMAND: Failed Start Recording."); }
            }
            else { OPC_LOG(enumImageLOG.Error, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] CAMERA [" + (IndexEntity + 1).ToString() + "]. COMMAND: Failed Start Recording."); }
        }
        /// <summary>
        /// OPC Command Stop Recording.
        /// </summary>
        public void OPC_CommandStopRecording(int IndexGateway, int IndexEntity)
        {
            // This is the same license gate as the start command; the expired-demo and no-license
            // states return before any state changes.
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == LicenseState.none) { return; } //no license is registered

            //save in cache
            OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intCommand = enumEntityValueCommand.StopRecording;

            //update TAGs   ---------------------------------
            OPC_TAG_Update(OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].indexTAG_intCommand, OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intCommand, IndexGateway);
            // The intCommand tag is published as StopRecording before the item and its kind are
            // checked, so it shows the request even if sending is never attempted.
            OPC_TreeView_Update();
            //--------------------------------------------------



            //Camera Stop Recording --------------------------------------------
            Item item = OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].item;
            // A null item means there is no FQID to send to, so only an error is logged.
            if (item != null)
            {
                // The kind check keeps StopRecordingCommand limited to camera items.
                if (item.FQID.Kind == Kind.Camera)
                {
                    // false means only that SendMessage threw an exception.
                    if (MILESTONE_CommandStopRecording(item.FQID))
                    { 
                        // At High detail, the log shows 1-based gateway and entity numbers plus
                        // the entity name; otherwise it shows the name alone.
                        if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Command, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] CAMERA [" + (IndexEntity + 1).ToString() + "]: " + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + ". COMMAND: Stop Recording."); }
                        else { OPC_LOG(enumImageLOG.Command, "OPC Server", "CAMERA [" + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + "]. COMMAND: Stop Recording."); }
                    }
                    else
                    {
                        // Failures use the Command image at High detail and the Error image
                        // otherwise.
                        if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Command, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] CAMERA [" + (IndexEntity + 1).ToString() + "]: " + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + ". COMMAND: Failed Stop Recording."); }
                        else { OPC_LOG(enumImageLOG.Error, "OPC Server", "CAMERA [" + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + "]. COMMAND: Failed Stop Recording."); }
                    }
                }
                else { OPC_LOG(enumImageLOG.Error, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] ENTITY [" + (IndexEntity + 1).ToString() + "] is not a CAMERA. COMMAND: Failed Stop Recording."); }
                
            }
            else { OPC_LOG(enumImageLOG.Error, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] ENTITY [" + (IndexEntity + 1).ToString() + "]. COMMAND: Failed Stop Recording."); }                            
        }
        /// <summary>
        /// OPC Command Output Activate.
        /// </summary>
        public void OPC_CommandOutputActivate(int IndexGateway, int IndexEntity)
        {
            // Only DEMOversionExpired and none block the output command.
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == LicenseState.none) { return; } //no license is registered

            //save in cache
            OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intCommand = enumEntityValueCommand.OutputActivate;


            //update TAGs   ---------------------------------
            OPC_TAG_Update(OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].indexTAG_intCommand, OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intCommand, IndexGateway);
            // The cache and tag record OutputActivate before the item is validated, so they show
            // the request even when nothing is sent.
            OPC_TreeView_Update();
            //--------------------------------------------------



            //Output Activate --------------------------------------------
            Item item = OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].item;
            // An entity without an SDK item is logged as a failed activation.
            if (item != null)
            {
                // Only items of kind Output are driven; any other kind is logged as not an output.
                if (item.FQID.Kind == Kind.Output)
                {
                    //check if still activated
                    if (OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intSignalState == enumEntityValueSignalState.CommandOutputActivate)
                    {
                        // When the cached intSignalState is already CommandOutputActivate, no
                        // message is sent and the command is only logged. This method never writes
                        // intSignalState itself.
                        if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Command, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] OUTPUT [" + (IndexEntity + 1).ToString() + "]: " + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + ". COMMAND: Output already Activate."); }
                        else { OPC_LOG(enumImageLOG.Command, "OPC Server", "OUTPUT [" + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + "]. COMMAND: Output already Activate."); }
                    }
                    else
                    {
                        // MILESTONE_CommandOutputActivate sends a TriggerCommand message to the
                        // output's FQID and returns false only if that call threw.
                        if (MILESTONE_CommandOutputActivate(item.FQID))
                        {
                            // At High detail, the output is identified by its 1-based gateway and
                            // entity numbers as well as its name.
                            if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Command, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] OUTPUT [" + (IndexEntity + 1).ToString() + "]: " + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + ". COMMAND: Output Activate."); }
                            else { OPC_LOG(enumImageLOG.Command, "OPC Server", "OUTPUT [" + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + "]. COMMAND: Output Activate."); }
                        }
                        else
                        {
                            // A send failure is logged under Command at High detail and under
                            // Error otherwise.
                            if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Command, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] OUTPUT [" + (IndexEntity + 1).ToString() + "]: " + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + ". COMMAND: Failed Output Activation."); }
                            else { OPC_LOG(enumImageLOG.Error, "OPC Server", "OUTPUT [" + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + "]. COMMAND: Failed Output Activation."); }
                        }
                    }
                }
                else { OPC_LOG(enumImageLOG.Error, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] ENTITY [" + (IndexEntity + 1).ToString() + "] is not an OUTPUT. COMMAND: Output Activation."); }
            }
            else { OPC_LOG(enumImageLOG.Error, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] ENTITY [" + (IndexEntity + 1).ToString() + "]. COMMAND: Failed Output Activation."); }
        }
        /// <summary>
        /// OPC Command Output Deactivate.
        /// </summary>
        public void OPC_CommandOutputDeactivate(int IndexGateway, int IndexEntity)
        {
            // This is the same license gate as the other entity commands.
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == LicenseState.none) { return; } //no license is registered

            //save in cache
            OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intCommand = enumEntityValueCommand.OutputDeactivate;


            //update TAGs   ---------------------------------
            OPC_TAG_Update(OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].indexTAG_intCommand, OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intCommand, IndexGateway);
            // The cache and tag show OutputDeactivate whether or not the output is actually
            // reached below.
            OPC_TreeView_Update();
            //--------------------------------------------------


            //Output Deactivate --------------------------------------------
            Item item = OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].item;
            // A null item yields only an error log and no message.
            if (item != null)
            {
                // The kind check stops a deactivation message from going to any entity that is not
                // an Output item.
                if (item.FQID.Kind == Kind.Output)
                {
                    //check if already deactivated
                    if (OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intSignalState == enumEntityValueSignalState.CommandOutputDeactivate)
                    {
                        // When the cached signal state already equals CommandOutputDeactivate, the
                        // message is skipped and the command is only logged.
                        if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Command, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] OUTPUT [" + (IndexEntity + 1).ToString() + "]: " + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + ". COMMAND: Output already Deactivate."); }
                        else { OPC_LOG(enumImageLOG.Command, "OPC Server", "OUTPUT [" + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + "]. COMMAND: Output already Deactivate."); }
                    }
                    else
                    {
                        // This sends an OutputDeactivate message; false means the send threw an
                        // exception.
                        if (MILESTONE_CommandOutputDeactivate(item.FQID))
                        {
                            // At High detail, the log includes the 1-based gateway and entity
                            // numbers.
                            if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Command, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] OUTPUT [" + (IndexEntity + 1).ToString() + "]: " + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + ". COMMAND: Output Deactivate."); }
                            else { OPC_LOG(enumImageLOG.Command, "OPC Server", "OUTPUT [" + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + "]. COMMAND: Output Deactivate."); }
                        }
                        else
                        {
                            // The failure log image depends on LOGdetail: Command at High, Error
                            // otherwise.
                            if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Command, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] OUTPUT [" + (IndexEntity + 1).ToString() + "]: " + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + ". COMMAND: Failed Output Deactivation."); }
                            else { OPC_LOG(enumImageLOG.Error, "OPC Server", "OUTPUT [" + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + "]. COMMAND: Failed Output Deactivation."); }
                        }
                    }
                }
                else { OPC_LOG(enumImageLOG.Error, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] ENTITY [" + (IndexEntity + 1).ToString() + "] is not an OUTPUT. COMMAND: Output Deactivation."); }
            }
            else { OPC_LOG(enumImageLOG.Error, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] ENTITY [" + (IndexEntity + 1).ToString() + "]. COMMAND: Failed Output Deactivation."); }
        }
        /// <summary>
        /// OPC Command Enable Event.
        /// </summary>
        public void OPC_CommandEnableTriggerEvent(int IndexGateway, int IndexEntity, bool enableToSendMessage=true)
        {
            // The license gate runs before anything else, so a refused call leaves both state and
            // tags unchanged.
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == LicenseState.none) { return; } //no license is registered
            // The item is read before the cache writes, but it is checked only after the state has
            // been published.
            Item item = OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].item;

            //save in cache
            OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intTriggerEventState = enumEntityValueTriggerEventState.Enabled;

            //update TAGs   ---------------------------------
            OPC_TAG_Update(OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].indexTAG_intTriggerEventState, OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intTriggerEventState, IndexGateway);
            // intState is set together with intTriggerEventState, and both tags are published,
            // even when the item later turns out to be null or of another kind.
            OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intState = enumEntityValueState.TriggerEventAvtivate;
            OPC_TAG_Update(OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].indexTAG_intState, OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intState, IndexGateway);
            // The tree is refreshed once, after both tags have been updated.
            OPC_TreeView_Update();
            //--------------------------------------------------


            //Event Activate -----------------------------------------------------
            if (item != null)
            {
                // Only TriggerEvent items are activated or queued for reset; for any other kind,
                // the cached state stays Enabled with no reset entry.
                if (item.FQID.Kind == Kind.TriggerEvent)
                {
                    // When enableToSendMessage is false, no SDK message is sent, but the reset
                    // entry is still queued below, so the tag returns to Normal in the same way.
                    if (enableToSendMessage) //to protect cyclic loop
                    {
                        // This sends a TriggerCommand message to the event's FQID; the result only
                        // reflects whether SendMessage threw.
                        if (MILESTONE_CommandTriggerEventActivate(item.FQID))
                        {
                            // At High detail, the log includes 1-based gateway and entity numbers.
                            if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Command, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] TRIGGER_EVENT [" + (IndexEntity + 1).ToString() + "]: " + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + ". COMMAND: Activated."); }
                            else { OPC_LOG(enumImageLOG.Command, "OPC Server", "TRIGGER_EVENT [" + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + "]. COMMAND: Activated."); }
                        }
                        else
                        {
                            // A failed send is logged, but the reset below is still queued, so the
                            // state returns to Normal as usual.
                            if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Command, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] TRIGGER_EVENT [" + (IndexEntity + 1).ToString() + "]: " + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + ". COMMAND: Failed Activation."); }
                            else { OPC_LOG(enumImageLOG.Error, "OPC Server", "TRIGGER_EVENT [" + OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].strName + "]. COMMAND: Failed Activation."); }
                        }
                    }

                    //send to do later
                    int reset = OPCInterface.objSettings.intAutomaticCommandReset_Sec;
                    // Each call adds a new entry, so repeated enables queue several resets; the
                    // first one to expire sets the state back to Normal.
                    OPCInterface.listCommandToSendInDelay_TriggerEvent.Add(new OPC_CommandToSendInDelay(reset, IndexGateway, IndexEntity, type_CommandToSendInDelay.Trigger_Event_Reset));
                }
                else { OPC_LOG(enumImageLOG.Error, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] EVENT [" + (IndexEntity + 1).ToString() + "] is not a Event. COMMAND: Failed Activation."); }
            }
            else { OPC_LOG(enumImageLOG.Error, "OPC Server", "GATEWAY [" + (IndexGateway + 1).ToString() + "] EVENT [" + (IndexEntity + 1).ToString() + "]. COMMAND: Failed Activation."); }
        }
        #endregion //OPC Command
        //-----------------------------------------------------------------------------------------



        //-----------------------------------------------------------------------------------------
        #region COMMANDs MILESTONE
        /// <summary>
        /// MILESTONE Command Camera Start Recording 
        /// </summary>
        public bool MILESTONE_CommandStartRecording(FQID fquidEntity)
        {
            //send message
            try
            {
                // SendMessage takes the entity FQID as its destination; the message itself carries
                // only the StartRecordingCommand id.
                EnvironmentManager.Instance.SendMessage(new VideoOS.Platform.Messaging.Message(VideoOS.Platform.Messaging.MessageId.Control.StartRecordingCommand), fquidEntity);
                // true means only that SendMessage returned without throwing; any exception is
                // turned into false.
                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// MILESTONE: Command Camera Stop Recording 
        /// </summary>
        public bool MILESTONE_CommandStopRecording(FQID fquidEntity)
        {
            //send message
            try
            {
                // StopRecordingCommand is sent to the given FQID, and exceptions become false.
                EnvironmentManager.Instance.SendMessage(new VideoOS.Platform.Messaging.Message(VideoOS.Platform.Messaging.MessageId.Control.StopRecordingCommand), fquidEntity);
                // The return value does not confirm that recording stopped; it reports only
                // whether the send completed without an exception.
                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// MILESTONE: Command Output Activate 
        /// </summary>
        public bool MILESTONE_CommandOutputActivate(FQID fquidEntity)
        {
            //send message
            try
            {
                // Output activation uses the same TriggerCommand message id as
                // MILESTONE_CommandTriggerEventActivate; the two calls differ only in the
                // destination FQID they are given.
                EnvironmentManager.Instance.SendMessage(new VideoOS.Platform.Messaging.Message(VideoOS.Platform.Messaging.MessageId.Control.TriggerCommand), fquidEntity);
                // true is returned whenever SendMessage does not throw.
                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// MILESTONE: Command Output Deactivate 
        /// </summary>
        public bool MILESTONE_CommandOutputDeactivate(FQID fquidEntity)
        {
            //send message
            try
            {
                // Deactivation uses the OutputDeactivate message id sent to the output's FQID.
                EnvironmentManager.Instance.SendMessage(new VideoOS.Platform.Messaging.Message(VideoOS.Platform.Messaging.MessageId.Control.OutputDeactivate), fquidEntity);
                // Any exception from the send is reported as false to the caller, which logs the
                // failure.
                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// MILESTONE: Command Event Activate 
        /// </summary>
        public bool MILESTONE_CommandTriggerEventActivate(FQID fquidEntity)
        {
            //send message
            try
            {
                // TriggerCommand is sent to the trigger event's FQID.
                EnvironmentManager.Instance.SendMessage(new VideoOS.Platform.Messaging.Message(VideoOS.Platform.Messaging.MessageId.Control.TriggerCommand), fquidEntity);
                // Callers use this bool only to choose between the success and failure log
                // messages.
                return true;
            }
            catch (Exception) { return false; }
        }
        #endregion //COMMANDS MILESTONE
        //-----------------------------------------------------------------------------------------



        //-----------------------------------------------------------------------------------------
        #region DISCONNECT MILESTONE
        /// <summary>
        /// MILESTONE: Disconnect All MILESTONE Servers.
        /// </summary>
        private void MILESTONE_DisconnectAll()
        {
            // If RemoveAllServers throws, the loop below is skipped, so the per-gateway
            // disconnected flags are left unchanged and only an error is logged.
            try
            {
                // Every server registered with the SDK environment is removed in one call, before
                // the gateway flags are updated.
                VideoOS.Platform.SDK.Environment.RemoveAllServers();
                // MILESTONE_Disconnected is called for each index in listGateway, in order, after
                // the servers have been removed.
                for (int i=0; i<OPCInterface.listGateway.Count;i++) { MILESTONE_Disconnected(i); } //update bool flag

                // Success is logged only at High detail; the error path is always logged.
                if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "Milestone", "Remove All MILESTONE Servers."); }
            }
            catch (Exception) { OPC_LOG(enumImageLOG.Error, "Milestone", "Error Remove All MILESTONE Servers."); }
        }
        #endregion //DISCONNECT MILESTONE
        //-----------------------------------------------------------------------------------------



        //-----------------------------------------------------------------------------------------
        #region IMAGE VIEWER
        /// <summary>
        /// MILESTONE Find All Events.
        /// </summary>
        private static List<Item> MILESTONE_FindAllEvents(List<Item> items, Guid managementServerGuid)
        {
            // Matches are returned in a new list, and the lists from recursive calls are appended
            // to it, so results follow the order of the tree walk.
            List<Item> result = new List<Item>();
            // Each item is classified by its FQID alone: a matching leaf is collected, a folder is
            // descended into, and any other leaf is skipped.
            foreach (Item item in items)
            {
                // Trigger events are collected only when their parent is the given management
                // server, while input events are collected whatever their parent is.
                if (item.FQID.Kind == Kind.TriggerEvent && item.FQID.ParentId == managementServerGuid && item.FQID.FolderType == FolderType.No) { result.Add(item); }
                else if (item.FQID.Kind == Kind.InputEvent && item.FQID.FolderType == FolderType.No) { result.Add(item); }
                else
                {
                    // Only folder items are descended into, and each level's children come from
                    // item.GetChildren().
                    if (item.FQID.FolderType != FolderType.No) { result.AddRange(MILESTONE_FindAllEvents(item.GetChildren(), managementServerGuid)); }
                }
            }
            // Nothing removes duplicates here, so an event reached through two folders appears
            // twice.
            return result;
        }
        /// <summary>
        /// MILESTONE Find All Cameras.
        /// </summary>
        private static void MILESTONE_FindAllCameras(List<Item> items, Guid recorderGuid, Dictionary<Guid, Item> result)
        {
            // The caller's dictionary is shared through every level of the recursion and is the
            // only output of this method.
            foreach (Item item in items)
            {
                // A camera is collected only when it is a leaf whose parent is the given recorder;
                // cameras of other recorders are skipped.
                if (item.FQID.Kind == Kind.Camera && item.FQID.ParentId == recorderGuid && item.FQID.FolderType == FolderType.No)
                {
                    // Results are keyed by ObjectId, and the first item found wins, so later
                    // duplicates of the same camera are ignored.
                    if (!result.ContainsKey(item.FQID.ObjectId))
                    {result[item.FQID.ObjectId] = item; }
                }
                else
                {
                    // Folders are searched recursively with the same recorder Guid and dictionary.
                    if (item.FQID.FolderType != FolderType.No) { MILESTONE_FindAllCameras(item.GetChildren(), recorderGuid, result); }
                }
            }
        }
        /// <summary>
        /// MILESTONE Find All Microphones.
        /// </summary>
        private static void MILESTONE_FindAllMicrophone(List<Item> items, Guid recorderGuid, Dictionary<Guid, Item> result)
        {
            // This is the same walk as MILESTONE_FindAllCameras, but it matches microphones.
            foreach (Item item in items)
            {
                // Only leaf microphones whose parent is the given recorder match.
                if (item.FQID.Kind == Kind.Microphone && item.FQID.ParentId == recorderGuid && item.FQID.FolderType == FolderType.No)
                {
                    // The first occurrence of each ObjectId is kept, and later duplicates are
                    // ignored.
                    if (!result.ContainsKey(item.FQID.ObjectId))
                    {result[item.FQID.ObjectId] = item; }
                }
                else
                {
                    // Recursion into folders fills the same dictionary.
                    if (item.FQID.FolderType != FolderType.No) { MILESTONE_FindAllMicrophone(item.GetChildren(), recorderGuid, result); }
                }
            }
        }
        /// <summary>
        /// MILESTONE Find All Output.
        /// </summary>
        private static void MILESTONE_FindAllOutput(List<Item> items, Guid recorderGuid, Dictionary<Guid, Item> result)
        {
            // This is the same walk as the camera search, but it matches output items.
            foreach (Item item in items)
            {
                // An output must be a leaf whose parent is recorderGuid to be collected.
                if (item.FQID.Kind == Kind.Output && item.FQID.ParentId == recorderGuid && item.FQID.FolderType == FolderType.No)
                {
                    // Keyed by ObjectId, so the first match is kept.
                    if (!result.ContainsKey(item.FQID.ObjectId))
                    { result[item.FQID.ObjectId] = item; }
                }
                else
                {
                    // Folders are descended into; leaves of other kinds are skipped.
                    if (item.FQID.FolderType != FolderType.No) { MILESTONE_FindAllOutput(item.GetChildren(), recorderGuid, result); }
                }
            }
        }
        /// <summary>
        /// MILESTONE Find All InputEvent.
        /// </summary>
        private static void MILESTONE_FindAllInputEvent(List<Item> items, Guid recorderGuid, Dictionary<Guid, Item> result)
        {
            // Unlike MILESTONE_FindAllEvents, this search restricts input events to those whose
            // parent is the given recorder.
            foreach (Item item in items)
            {
                // Only leaf input events under recorderGuid are collected.
                if (item.FQID.Kind == Kind.InputEvent && item.FQID.ParentId == recorderGuid && item.FQID.FolderType == FolderType.No)
                {
                    // Duplicate ObjectIds keep the first item found.
                    if (!result.ContainsKey(item.FQID.ObjectId))
                    { result[item.FQID.ObjectId] = item; }
                }
                else
                {
                    // Folders are descended into with the same dictionary.
                    if (item.FQID.FolderType != FolderType.No) { MILESTONE_FindAllInputEvent(item.GetChildren(), recorderGuid, result); }
                }
            }
        }
        /// <summary>
        /// MILESTONE Find All Speaker.
        /// </summary>
        private static void MILESTONE_FindAllSpeaker(List<Item> items, Guid recorderGuid, Dictionary<Guid, Item> result)
        {
            // This is the same walk again, matching speakers under one recorder.
            foreach (Item item in items)
            {
                // Only a speaker leaf whose parent is recorderGuid matches.
                if (item.FQID.Kind == Kind.Speaker && item.FQID.ParentId == recorderGuid && item.FQID.FolderType == FolderType.No)
                {
                    // The first item found for each ObjectId is kept.
                    if (!result.ContainsKey(item.FQID.ObjectId))
                    { result[item.FQID.ObjectId] = item; }
                }
                else
                {
                    // Folder children are searched recursively into the same result.
                    if (item.FQID.FolderType != FolderType.No) { MILESTONE_FindAllSpeaker(item.GetChildren(), recorderGuid, result); }
                }
            }
        }
        #endregion //IMAGE VIEWER
        //-----------------------------------------------------------------------------------------



        //-----------------------------------------------------------------------------------------
        #region TAG UPDATE
        /// <summary>
        /// Update TAGs
        /// </summary>
        private void OPC_Tags_Update(bool _isAllTagUpdate)
        { OPC_Tags_Maker(false, _isAllTagUpdate); }
        /// <summary>
        /// Update TAG index (check if tag object is null)
        /// </summary>
        /// <param name="OPC_index"></param>
        /// <param name="value"></param>
        private void OPC_TAG_Update(int OPC_index, object value, int indexSubsystem=-1)
        {
            // Every failure is swallowed here, including an index beyond TagHandle, so a bad index
            // only means the tag is not updated.
            try
            {
                // An index of -1 marks an entity or setting that has no tag, and nothing is
                // published while lockDeleteTag is set.
                if (OPC_index == -1 || lockDeleteTag) { return; }

                //check quality
                ushort quality;
                // With the default indexSubsystem of -1, used for global settings, quality is
                // always GOOD; a gateway index instead takes its quality from that gateway's
                // connection state.
                if (indexSubsystem >= 0)
                {
                    // Tags of a gateway that is not Connected are published with BAD quality, but
                    // their value is still written.
                    if (OPCInterface.listGateway[indexSubsystem].intConnectionState == enumGatewayValueConnection.Connected) { quality = WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD; }
                    else { quality = WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD; }
                }
                else { quality = WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD; }

                //Update TAG
                WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[OPC_index], value, quality);
            }
            catch { }
        }
        #endregion //TAG UPDATE
        //-----------------------------------------------------------------------------------------

        //-----------------------------------------------------------------------------------------
        #region OPC WRITES
        /// <summary>
        /// Carries out the writes queued by MyWriteCallback (on the OPC client thread): each tag is
        /// found by its handle and the command its enumIsWrite names gets the written value.
        /// </summary>
        private void timer_CommandSend_Tick(object sender, EventArgs e)
        {
            // A snapshot of the queued writes is taken so they can be run without holding the
            // lock.
            List<CommandClass> commands;
            // The lock is held on listCommand itself, so the queue and this drain must both
            // synchronise on that same object.
            lock (listCommand)
            {
                // The lock covers only the copy and the clear; writes that arrive while the
                // commands run are handled on the next tick.
                commands = new List<CommandClass>(listCommand);
                // The queue is cleared inside the lock, so each write is taken exactly once.
                listCommand.Clear();
            }

            // Each command has its own try, so one failing write does not stop the rest of the
            // batch.
            foreach (CommandClass cmd in commands)
            {
                // Exceptions from parsing, lookup or the command methods are logged per command
                // below.
                try
                {
                    // The handle is found by linear search in TagHandle; its position is also used
                    // as the index into listTags.
                    int index = TagHandle.IndexOf(cmd.hItem);
                    // A handle that is not found, or a position with no matching entry in
                    // listTags, is skipped without a log.
                    if (index < 0 || index >= OPCInterface.listTags.Count) { continue; }
                    // The tag entry provides the write type and the gateway and entity indexes
                    // used by the dispatch below.
                    TagsProperty tag = OPCInterface.listTags[index];
                    // The written value is converted to int; a value that cannot be converted
                    // throws and is logged as a failed command.
                    int value = Convert.ToInt32(cmd.Value);
                    // Every recognised write is logged before dispatch, including values that the
                    // switch then ignores.
                    OPC_LOG(enumImageLOG.Command, "OPC Server", "OPC WRITE [" + tag.fullTagName + "] = " + value.ToString());

                    // The dispatch depends only on the tag's enumIsWrite; unlisted types do
                    // nothing after the log.
                    switch (tag.enumIsWrite)
                    {
                        // The value is passed on unchecked; the range check happens inside the
                        // command method.
                        case TypeTAG.CommandSettingsReconnection:
                            OPC_CommandChangeReconnectionFrequency(value);
                            break;
                        // The status-update command validates the value against its own range.
                        case TypeTAG.CommandSettingsSystemStatus:
                            OPC_CommandChangeSystemUpdate(value);
                            break;
                        // The written value is ignored; any write to this tag requests alignment
                        // for the tag's gateway.
                        case TypeTAG.CommandAlignmentState:
                            OPC_CommandAlignmentState(tag.indexGateway);
                            break;
                        // A generic entity command tag carries the command number itself.
                        case TypeTAG.CommandEntity:
                            // The value is cast to enumEntityValueCommand; numbers that match none
                            // of the four cases do nothing.
                            switch ((enumEntityValueCommand)value)
                            {
                                case enumEntityValueCommand.StartRecording: OPC_CommandStartRecording(tag.indexGateway, tag.indexEntity); break;
                                case enumEntityValueCommand.StopRecording: OPC_CommandStopRecording(tag.indexGateway, tag.indexEntity); break;
                                case enumEntityValueCommand.OutputActivate: OPC_CommandOutputActivate(tag.indexGateway, tag.indexEntity); break;
                                case enumEntityValueCommand.OutputDeactivate: OPC_CommandOutputDeactivate(tag.indexGateway, tag.indexEntity); break;
                            }
                            // This ends the outer case; the inner switch has no default.
                            break;
                        // A recording tag accepts both the status values and the command values
                        // for each direction.
                        case TypeTAG.CommandRecording:
                            // Started and StartRecording both lead to the start command; any other
                            // value except the two stop values is ignored.
                            if (value == (int)enumEntityValueRecording.Started || value == (int)enumEntityValueRecording.StartRecording) { OPC_CommandStartRecording(tag.indexGateway, tag.indexEntity); }
                            else if (value == (int)enumEntityValueRecording.Stopped || value == (int)enumEntityValueRecording.StopRecording) { OPC_CommandStopRecording(tag.indexGateway, tag.indexEntity); }
                            // Values outside the four recording values fall through to this break
                            // with no action.
                            break;
                        // The output tag accepts either a plain signal-state value or the command
                        // value for each direction.
                        case TypeTAG.CommandOutput:
                            // Activate and CommandOutputActivate both activate; only Deactivate
                            // and CommandOutputDeactivate deactivate.
                            if (value == (int)enumEntityValueSignalState.Activate || value == (int)enumEntityValueSignalState.CommandOutputActivate) { OPC_CommandOutputActivate(tag.indexGateway, tag.indexEntity); }
                            else if (value == (int)enumEntityValueSignalState.Deactivate || value == (int)enumEntityValueSignalState.CommandOutputDeactivate) { OPC_CommandOutputDeactivate(tag.indexGateway, tag.indexEntity); }
                            // Other values cause no action.
                            break;
                        // Any value written to this tag enables the trigger event, and the message
                        // is sent because the default enableToSendMessage is used.
                        case TypeTAG.CommandTriggerEvent:
                            // The written value is not passed on; only the tag's indexes are used.
                            OPC_CommandEnableTriggerEvent(tag.indexGateway, tag.indexEntity);
                            break;
                        // The value is used as the 1-based event number.
                        case TypeTAG.CommandCameraEventActivation:
                            // The int is converted back to a string and parsed again with ToInt16,
                            // so values outside the short range throw and are logged by the catch
                            // below.
                            OPC_CommandCameraEventActivation(tag.indexGateway, tag.indexEntity, value.ToString());
                            // Ends the dispatch; the outer loop then moves to the next queued
                            // write.
                            break;
                    }
                }
                catch (Exception exc)
                {
                    // Only the exception message is logged, and processing continues with the next
                    // command.
                    OPC_LOG(enumImageLOG.Error, "OPC Server", "COMMAND failed: " + exc.Message);
                }
            }
        }

        /// <summary>
        /// Counts down the trigger events and camera event activations fired by a command; when one
        /// runs out its state goes back to Normal and its tags are published again.
        /// </summary>
        private void timer_TriggerEventReset_Tick(object sender, EventArgs e)
        {
            // This flag records whether any entry expired, so the tree is refreshed at most once
            // per tick.
            bool isChanged = false;
            // The list is walked backwards so that RemoveAt does not shift entries that have not
            // been visited yet.
            for (int i = OPCInterface.listCommandToSendInDelay_TriggerEvent.Count - 1; i >= 0; i--)
            {
                // Each entry stores the gateway and entity indexes captured when it was queued.
                OPC_CommandToSendInDelay cmd = OPCInterface.listCommandToSendInDelay_TriggerEvent[i];
                // The entry counts down by the reset timer's Interval, and the entity is reset
                // once the returned remaining value is zero or less.
                if (cmd.decreaseCounterDelayBeforeSend(timer_TriggerEventReset.Interval) <= 0)
                {
                    // The entity is found again by its stored indexes at the time the entry
                    // expires.
                    OPC_Entity entity = OPCInterface.listGateway[cmd.indexGateway].listEntity[cmd.indexEntity];
                    // The trigger state returns to Normal on expiry, whether or not the original
                    // message was sent.
                    entity.intTriggerEventState = enumEntityValueTriggerEventState.Normal;
                    // intState is reset together with the trigger state, in the same way the
                    // enable command set both.
                    entity.intState = enumEntityValueState.TriggerEventNormal;
                    // Both tags are republished with the quality of the entity's gateway
                    // connection.
                    OPC_TAG_Update(entity.indexTAG_intTriggerEventState, entity.intTriggerEventState, cmd.indexGateway);
                    OPC_TAG_Update(entity.indexTAG_intState, entity.intState, cmd.indexGateway);
                    // The entry is removed only after its tags have been updated.
                    OPCInterface.listCommandToSendInDelay_TriggerEvent.RemoveAt(i);
                    // This marks that a refresh is needed once both lists have been processed.
                    isChanged = true;
                }
            }
            // The camera event activation list is handled in the same backwards loop.
            for (int i = OPCInterface.listCommandToSendInDelay_CameraEventActivation.Count - 1; i >= 0; i--)
            {
                // These entries come from OPC_CommandCameraEventActivation and point at the
                // camera, not at the trigger entity.
                OPC_CommandToSendInDelay cmd = OPCInterface.listCommandToSendInDelay_CameraEventActivation[i];
                // The same countdown rule applies: the entity is reset when the remaining value is
                // zero or less.
                if (cmd.decreaseCounterDelayBeforeSend(timer_TriggerEventReset.Interval) <= 0)
                {
                    // The camera entity is looked up by the indexes stored in the entry.
                    OPC_Entity entity = OPCInterface.listGateway[cmd.indexGateway].listEntity[cmd.indexEntity];
                    // Only the activation value is reset; intState is not changed for cameras.
                    entity.intCameraEventActivation = enumEntityValueCameraEventActivation.Normal;
                    // The activation tag is republished with the gateway's connection quality.
                    OPC_TAG_Update(entity.indexTAG_intCameraEventActivation, entity.intCameraEventActivation, cmd.indexGateway);
                    // Removing the entry while walking backwards leaves the remaining indexes
                    // valid.
                    OPCInterface.listCommandToSendInDelay_CameraEventActivation.RemoveAt(i);
                    // This records that the tree needs a refresh.
                    isChanged = true;
                }
            }
            // A tick in which nothing expires leaves the tree untouched.
            if (isChanged) { OPC_TreeView_Update(); }
        }
        #endregion //OPC WRITES
    }
}
