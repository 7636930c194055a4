/*
 * Drives the OPC server's main window: the right-click menu on the tag tree, the commands that
 * menu sends, the periodic timers, licence checks, registration with the WtOPCsvr library, and
 * server start-up. Right-clicking a tree node finds the matching entry in OPCInterface.listTags
 * and shows or enables menu items from the bound entity's type, connection, licence and live
 * state; the menu handlers pass selectedEntity to the OPC_Command* methods. OPC_Initialization
 * sets up the WtOPCsvr library, starts the first status thread and enables the timers, then calls
 * OPC_Start. The timers read the shared OPC_LicenseState and OPC_isStoppedUpdate, which the
 * licence methods and OPC_Start/OPC_Stop change. The licence methods also recompute each entity's
 * isLicensed flag, which the menu logic checks.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Linq;
using System.Windows.Forms;

using VideoOS.Platform;
using VideoOS.Platform.Login;
using VideoOS.Platform.Messaging;

using System.Web.Services.Description;
using VideoOS.Platform.Messaging;


namespace OPC_Milestone
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Rebuilds the item context menu on every right click. It starts with all six items
        /// hidden, then scans listTags for the tag bound to the selected tree node and shows or
        /// enables items from that entity's state. Last, it opens the settings dialog if
        /// selectedEntity holds -1,-1. The menu indexes 0 to 5 are fixed positions, so reordering
        /// the menu items breaks this mapping.
        /// </summary>
        private void GUI_treeView_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a right click changes the menu or opens the settings dialog; other buttons do
            // nothing here.
            if (e.Button == MouseButtons.Right)
            {
                // Hiding everything first means a node with no matching tag, or a branch that sets
                // no visibility, leaves no stale items from the previous click.
                GUI_contextMenuStrip_Item.Items[0].Visible = false;  //Start Recording
                GUI_contextMenuStrip_Item.Items[1].Visible = false;  //Stop Recording
                GUI_contextMenuStrip_Item.Items[2].Visible = false;  //Activate
                GUI_contextMenuStrip_Item.Items[3].Visible = false;  //Deactivate
                GUI_contextMenuStrip_Item.Items[4].Visible = false;  //Connected
                GUI_contextMenuStrip_Item.Items[5].Visible = false;  //Activate GenericEvent
                // The whole list is scanned with no early exit, so if more than one tag pointed at
                // the same node, the last match would decide the menu.
                for (int j = 0; j < OPCInterface.listTags.Count; j++)
                {
                    //Tag in memoria selezionato ?
                    if (OPCInterface.listTags[j].treeNode == GUI_treeView.SelectedNode)
                    {
                        //E' una entity ?
                        if (OPCInterface.listTags[j].indexEntity >= 0)
                        {
                            // The tag holds indexes into listGateway and into that gateway's
                            // listEntity, so both indexes must be valid for the current lists
                            // whenever indexEntity is not negative.
                            switch (OPCInterface.listGateway[OPCInterface.listTags[j].indexGateway].
                                    listEntity[OPCInterface.listTags[j].indexEntity].intType)
                            {
                                // Camera: recording items appear only when intConnected is 0. Any
                                // other intConnected value shows just item 4.
                                case enumEntityValueType.Camera:
                                    //Camera
                                    if (OPCInterface.listGateway[OPCInterface.listTags[j].indexGateway].
                                        listEntity[OPCInterface.listTags[j].indexEntity].intConnected == 0)
                                    {
                                        // Recording is offered while the DEMO licence runs, or
                                        // when the application is Licensed and this camera got
                                        // isLicensed from the licence count. A camera past the
                                        // licensed count keeps items 0 and 1 hidden, because only
                                        // this branch makes them visible.
                                        if (OPC_LicenseState == LicenseState.DEMOversionRunning
                                            || (OPCInterface.listGateway[OPCInterface.listTags[j].indexGateway].
                                                    listEntity[OPCInterface.listTags[j].indexEntity].isLicensed == true
                                                                    && OPC_LicenseState == LicenseState.Licensed))
                                        {
                                            GUI_contextMenuStrip_Item.Items[0].Visible = true;
                                            GUI_contextMenuStrip_Item.Items[1].Visible = true;
                                            // Start is enabled only when recording is Stopped and
                                            // Stop only when it is Started, so exactly one action
                                            // is offered. Any other recording state shows both
                                            // items greyed out.
                                            if (OPCInterface.listGateway[OPCInterface.listTags[j].indexGateway].
                                                 listEntity[OPCInterface.listTags[j].indexEntity].intRecordingStarted == enumEntityValueRecording.Stopped)
                                            {
                                                GUI_contextMenuStrip_Item.Items[0].Enabled = true;
                                                GUI_contextMenuStrip_Item.Items[1].Enabled = false;
                                            }
                                            else if (OPCInterface.listGateway[OPCInterface.listTags[j].indexGateway].
                                                     listEntity[OPCInterface.listTags[j].indexEntity].intRecordingStarted == enumEntityValueRecording.Started)
                                            {
                                                GUI_contextMenuStrip_Item.Items[0].Enabled = false;
                                                GUI_contextMenuStrip_Item.Items[1].Enabled = true;
                                            }
                                            else
                                            {
                                                GUI_contextMenuStrip_Item.Items[0].Enabled = false;
                                                GUI_contextMenuStrip_Item.Items[1].Enabled = false;
                                            }
                                        }
                                        else
                                        {
                                            // Items 0 and 1 are still hidden from the reset, so
                                            // disabling them here only keeps them inert if they
                                            // are shown later.
                                            GUI_contextMenuStrip_Item.Items[0].Enabled = false;
                                            GUI_contextMenuStrip_Item.Items[1].Enabled = false;
                                        }
                                        GUI_contextMenuStrip_Item.Items[2].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[3].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[4].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[5].Visible = false;
                                    }
                                    else
                                    {
                                        // A camera whose intConnected is not 0 offers only item 4.
                                        GUI_contextMenuStrip_Item.Items[0].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[1].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[2].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[3].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[4].Visible = true;
                                        GUI_contextMenuStrip_Item.Items[5].Visible = false;
                                    }
                                    break;
                                // Output: with intConnected at 0, Activate and Deactivate are both
                                // shown. Which one is enabled follows the current signal state.
                                case enumEntityValueType.Output:
                                    //Output
                                    if (OPCInterface.listGateway[OPCInterface.listTags[j].indexGateway].
                                        listEntity[OPCInterface.listTags[j].indexEntity].intConnected == 0)
                                    {
                                        GUI_contextMenuStrip_Item.Items[0].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[1].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[2].Visible = true;
                                        GUI_contextMenuStrip_Item.Items[3].Visible = true;
                                        GUI_contextMenuStrip_Item.Items[5].Visible = false;
                                        // Deactivate state enables only Activate, and Activate
                                        // state enables only Deactivate. This stops the same
                                        // command being sent twice in a row.
                                        if (OPCInterface.listGateway[OPCInterface.listTags[j].indexGateway].
                                            listEntity[OPCInterface.listTags[j].indexEntity].intSignalState == enumEntityValueSignalState.Deactivate)
                                        {
                                            GUI_contextMenuStrip_Item.Items[2].Enabled = true;
                                            GUI_contextMenuStrip_Item.Items[3].Enabled = false;
                                        }
                                        else if (OPCInterface.listGateway[OPCInterface.listTags[j].indexGateway].
                                            listEntity[OPCInterface.listTags[j].indexEntity].intSignalState == enumEntityValueSignalState.Activate)
                                        {
                                            GUI_contextMenuStrip_Item.Items[2].Enabled = false;
                                            GUI_contextMenuStrip_Item.Items[3].Enabled = true;
                                        }
                                        else if (OPCInterface.listGateway[OPCInterface.listTags[j].indexGateway].
                                            listEntity[OPCInterface.listTags[j].indexEntity].intSignalState == enumEntityValueSignalState.NotAvailable)
                                        {
                                            // With the signal state NotAvailable, both commands
                                            // are enabled so the user can drive the output either
                                            // way.
                                            GUI_contextMenuStrip_Item.Items[2].Enabled = true;
                                            GUI_contextMenuStrip_Item.Items[3].Enabled = true;
                                        }
                                        else
                                        {
                                            // Any other signal value shows both items greyed out.
                                            GUI_contextMenuStrip_Item.Items[2].Enabled = false;
                                            GUI_contextMenuStrip_Item.Items[3].Enabled = false;
                                        }
                                        GUI_contextMenuStrip_Item.Items[4].Visible = false;
                                    }
                                    else
                                    {
                                        GUI_contextMenuStrip_Item.Items[0].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[1].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[2].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[3].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[4].Visible = true;
                                        GUI_contextMenuStrip_Item.Items[5].Visible = false;
                                    }
                                    break;
                                // Trigger event: unlike cameras, nothing here checks isLicensed or
                                // OPC_LicenseState; only intConnected and the trigger state decide
                                // item 5.
                                case enumEntityValueType.TriggerEvent:
                                    //Trigger Event
                                    if (OPCInterface.listGateway[OPCInterface.listTags[j].indexGateway].
                                        listEntity[OPCInterface.listTags[j].indexEntity].intConnected == 0)
                                    {
                                        GUI_contextMenuStrip_Item.Items[0].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[1].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[2].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[3].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[4].Visible = false;
                                        if (OPCInterface.listGateway[OPCInterface.listTags[j].indexGateway].
                                             listEntity[OPCInterface.listTags[j].indexEntity].intTriggerEventState == enumEntityValueTriggerEventState.Enabled)
                                        {
                                            // An event already Enabled shows the item greyed out.
                                            // Only a Normal (idle) event can be fired from the menu.
                                            GUI_contextMenuStrip_Item.Items[5].Visible = true;
                                            GUI_contextMenuStrip_Item.Items[5].Enabled = false;
                                        }
                                        else if (OPCInterface.listGateway[OPCInterface.listTags[j].indexGateway].
                                            listEntity[OPCInterface.listTags[j].indexEntity].intTriggerEventState == enumEntityValueTriggerEventState.Normal)
                                        {
                                            GUI_contextMenuStrip_Item.Items[5].Visible = true;
                                            GUI_contextMenuStrip_Item.Items[5].Enabled = true;
                                        }
                                        else
                                        {
                                            // A trigger state other than Enabled or Normal hides
                                            // item 5 completely instead of greying it.
                                            GUI_contextMenuStrip_Item.Items[5].Visible = false;
                                        }
                                        GUI_contextMenuStrip_Item.Items[4].Visible = false;
                                    }
                                    else
                                    {
                                        GUI_contextMenuStrip_Item.Items[0].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[1].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[2].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[3].Visible = false;
                                        GUI_contextMenuStrip_Item.Items[4].Visible = true;
                                        GUI_contextMenuStrip_Item.Items[5].Visible = false;
                                    }
                                    break;
                                // Any other entity type shows only item 4, and only when
                                // intConnected is not 0.
                                default:
                                    GUI_contextMenuStrip_Item.Items[0].Visible = false;
                                    GUI_contextMenuStrip_Item.Items[1].Visible = false;
                                    GUI_contextMenuStrip_Item.Items[2].Visible = false;
                                    GUI_contextMenuStrip_Item.Items[3].Visible = false;
                                    GUI_contextMenuStrip_Item.Items[5].Visible = false;
                                    if (OPCInterface.listGateway[OPCInterface.listTags[j].indexGateway].
                                        listEntity[OPCInterface.listTags[j].indexEntity].intConnected == 0)
                                    {
                                        GUI_contextMenuStrip_Item.Items[4].Visible = false;
                                    }
                                    else
                                    {
                                        GUI_contextMenuStrip_Item.Items[4].Visible = true;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // A tag with a negative indexEntity is not bound to an entity, so
                            // every item stays hidden.
                            GUI_contextMenuStrip_Item.Items[0].Visible = false;
                            GUI_contextMenuStrip_Item.Items[1].Visible = false;
                            GUI_contextMenuStrip_Item.Items[2].Visible = false;
                            GUI_contextMenuStrip_Item.Items[3].Visible = false;
                            GUI_contextMenuStrip_Item.Items[4].Visible = false;
                            GUI_contextMenuStrip_Item.Items[5].Visible = false;
                        }
                    }
                }
                //Root Item
                if (selectedEntity[0] == -1 && selectedEntity[1] == -1)
                {
                    // The New values are seeded with the current settings. If the user confirms
                    // without editing, the comparisons below find no change and send no command.
                    m_FormChangeValue.m_New_ReconnectionAttempts = OPCInterface.objSettings.intReconnectionFrequency.ToString();
                    m_FormChangeValue.m_New_SystemUpdate = OPCInterface.objSettings.intStatusUpdate_ms.ToString();
                    m_FormChangeValue.GUI_dataGridView_Property.Rows.Clear();
                    // Each row holds the property name, two numbers (5000 and 100000 for
                    // reconnection, 500 and 100000 for the status update), then the old and the
                    // new value.
                    m_FormChangeValue.GUI_dataGridView_Property.Rows.Add("ReconnectionFrequency_ms", 5000, 100000,
                                m_FormChangeValue.m_Old_ReconnectionAttempts, m_FormChangeValue.m_New_ReconnectionAttempts);
                    m_FormChangeValue.GUI_dataGridView_Property.Rows.Add("System_status_update_ms", 500, 100000,
                                m_FormChangeValue.m_Old_SystemUpdate, m_FormChangeValue.m_New_SystemUpdate);
                    // The dialog writes its results back into m_New_ReconnectionAttempts and
                    // m_New_SystemUpdate, which are parsed here. A command goes out only for a
                    // setting that differs. For example, if reconnection stays 5000 and the status
                    // update changes from 1000 to 2000, only OPC_CommandChangeSystemUpdate(2000)
                    // is called.
                    if (m_FormChangeValue.ShowDialog() == DialogResult.OK)
                    {
                        if (OPCInterface.objSettings.intReconnectionFrequency != Convert.ToInt32(m_FormChangeValue.m_New_ReconnectionAttempts))
                        {
                            OPC_CommandChangeReconnectionFrequency(
                                Convert.ToInt32(m_FormChangeValue.m_New_ReconnectionAttempts));
                        }
                        if (OPCInterface.objSettings.intStatusUpdate_ms != Convert.ToInt32(m_FormChangeValue.m_New_SystemUpdate))
                        {
                            OPC_CommandChangeSystemUpdate(
                                Convert.ToInt32(m_FormChangeValue.m_New_SystemUpdate));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every menu handler forwards the same selectedEntity pair that the root check above
        /// tests, so they act on the entity last selected in the tree.
        /// </summary>
        private void startRecordingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Comando da inviare al Tag
            OPC_CommandStartRecording(selectedEntity[0], selectedEntity[1]);
        }

        private void stopRecordingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Comando da inviare al Tag
            OPC_CommandStopRecording(selectedEntity[0], selectedEntity[1]);
        }

        private void outputActivateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Comando da inviare al Tag
            OPC_CommandOutputActivate(selectedEntity[0], selectedEntity[1]);
        }

        private void outputDeactivateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Comando da inviare al Tag
            OPC_CommandOutputDeactivate(selectedEntity[0], selectedEntity[1]);
        }

        /// <summary>
        /// The true argument asks OPC_CommandEnableTriggerEvent to enable the event; this menu has
        /// no way to disable it.
        /// </summary>
        private void activateTriggerEventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Comando da inviare al Tag
            OPC_CommandEnableTriggerEvent(selectedEntity[0], selectedEntity[1], true);
        }

        /// <summary>
        /// Only the on-screen log grid is cleared, and only after the user answers Yes.
        /// </summary>
        private void GUI_button_empty_LOG_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to clear all application's Log?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                GUI_dataGridView_LOG.Rows.Clear();
            }
        }

        private void GUI_Button_StatusUpdate_Click(object sender, EventArgs e)
        {
            // The prompt asks about reloading the XML file, and OPC_StatusUpdate runs only on Yes.
            if (MessageBox.Show("Are you sure you want reload xml file?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                OPC_StatusUpdate();
            }
        }

        private void GUI_Button_Pause_Click(object sender, EventArgs e)
        {
            // Stopping is unconditional; OPC_Stop works whatever the licence state.
            OPC_Stop();
        }

        private void GUI_Button_Start_Click(object sender, EventArgs e)
        {
            // Starting goes through OPC_Start, which does nothing unless isStateLicense returns
            // true.
            OPC_Start();
        }

        /// <summary>
        /// Restarts the status-connection thread when the last one has finished. It is skipped
        /// while the DEMO licence has expired or no licence is installed, and while updates are
        /// stopped. It also waits until OPC_Initialization has created the first thread, because a
        /// null connectionThread is never replaced here.
        /// </summary>
        private void GUI_Timer_Connection_Tick(object sender, EventArgs e)
        {
            // The flag makes a tick that arrives while an earlier one is still inside the handler
            // return without doing anything. Every exit path must reset it, or the timer stops
            // working for good.
            if (lockTimerConnection == false)
            {
                lockTimerConnection = true;

                //E' un applicazione con licenza DEMO Scaduta ?
                if (OPC_LicenseState == LicenseState.DEMOversionExpired)
                {
                    // The flag is cleared before each early return so later ticks are not locked
                    // out.
                    lockTimerConnection = false;
                    return;
                }

                //E' un applicazione con licenza NON Installata ?
                if (OPC_LicenseState == LicenseState.none)
                {
                    lockTimerConnection = false;
                    return;
                }

                if (OPC_isStoppedUpdate == false && connectionThread != null)
                {
                    // A finished Thread cannot be started again, so a new one is created.
                    // Requiring IsAlive to be false keeps this timer from running two status
                    // threads at once.
                    if (connectionThread.IsAlive == false)
                    {
                        connectionThread = new Thread(new ThreadStart(MILESTONE_StatusConnection));
                        connectionThread.Start();
                    }
                }

                lockTimerConnection = false;
            }
        }

        private void GUI_Timer_Status_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refreshes the clock, the connected-client count and the statistics grid, guarded by
        /// lockTimerGUI like the connection timer. Work that only updates visible controls is
        /// skipped while OPC_isIconTrayState is true.
        /// </summary>
        private void GUI_Timer_Tick(object sender, EventArgs e)
        {
            if (lockTimerGUI == false)
            {
                lockTimerGUI = true;

                if (OPC_isIconTrayState == false)
                {
                    DateTime dtData = DateTime.Now;
                    GUI_toolStripStatus_Data_Hour.Text = dtData.ToString();
                    // Comparing with the cached count means OPC_Tags_Update(false) runs once per
                    // change, for example when clients go from 2 to 3, and not on every tick.
                    if (numberClientConnected != WtOPCsvr_Library.WtOPCsvr_DLL.NumbrClientConnections())
                    {
                        numberClientConnected = WtOPCsvr_Library.WtOPCsvr_DLL.NumbrClientConnections();
                        GUI_toolStripStatus_NumberClientsConnected.Text = numberClientConnected.ToString();
                        OPC_Tags_Update(false);
                    }
                }
                
                //L'applicazione è stoppata ?
                if (OPC_isStoppedUpdate == false)
                {
                    if (OPC_isIconTrayState == false)
                    {
                        // Row 2 shows the uptime without zero padding. For example, 1 day, 3
                        // hours, 4 minutes and 5 seconds shows as "1 Days (3:4:5)".
                        TimeSpan tsInRunning = System.DateTime.Now.Subtract(OPC_StartTime);
                        GUI_dataGridViewStatistics.Rows[2].Cells[1].Value = tsInRunning.Days.ToString() + " Days (" +
                                                                        tsInRunning.Hours.ToString() + ":" +
                                                                        tsInRunning.Minutes.ToString() + ":" +
                                                                        tsInRunning.Seconds.ToString() + ")";
                    }
                }
                else
                {
                    // While stopped, OPC_StartTime follows the clock, so uptime after a restart
                    // counts from the last stopped tick. Row 1 shows that moment as year/month/day
                    // (hour:minute:second) without padding. This branch runs even when
                    // OPC_isIconTrayState is true.
                    DateTime dtUpDate = DateTime.Now;
                    OPC_StartTime = DateTime.Now;
                    GUI_dataGridViewStatistics.Rows[1].Cells[1].Value = dtUpDate.Year.ToString() + "/" +
                                                                        dtUpDate.Month.ToString() + "/" +
                                                                        dtUpDate.Day.ToString() + " (" +
                                                                        dtUpDate.Hour.ToString() + ":" +
                                                                        dtUpDate.Minute.ToString() + ":" +
                                                                        dtUpDate.Second.ToString() + ")";
                }

                lockTimerGUI = false;
            }
        }

        /// <summary>
        /// Checks the DEMO licence against a fixed cutoff. Before the cutoff it shows the remaining
        /// time in the title and log and keeps the state DEMOversionRunning. After it, it marks the
        /// state expired, shuts the dialogs and the server, and shows a modal expiry message. It
        /// then either closes the application or re-runs the licence logic and restarts.
        /// </summary>
        private void GUI_Timer_DEMO_Version_Tick(object sender, EventArgs e)
        {
            if (lockTimerDEMOversion == false)
            {
                lockTimerDEMOversion = true;

                DateTime dtNow = DateTime.Now;
                DateTime dtSet = Convert.ToDateTime("2019-08-31 23:59:59");
                if (dtNow <= dtSet)
                {
                    TimeSpan tsDemoVersion = dtSet - dtNow;
                    // The remaining span is shown as whole days and hours. For example, 3 days and
                    // 5 hours gives "3gg 5h"; minutes are dropped.
                    string strDemoVersion = String.Format("{0}gg {1}h", tsDemoVersion.Days, tsDemoVersion.Hours);
                    string strDemoVersionLIC = String.Format("{0} until {1}, remaining time {2:c}", "DEMO version", "2019-08-31 23:59:59", strDemoVersion);
                    this.Text = string.Format("{0} <{1}>", "OPC-SERVER Milestone - Corporate", strDemoVersionLIC);
                    OPC_LOG(enumImageLOG.Info, "OPC Server", strDemoVersionLIC);
                    OPC_LicenseState = LicenseState.DEMOversionRunning;
                }
                else
                {
                    //OPC Stop
                    OPC_LicenseState = LicenseState.DEMOversionExpired;
                    //DEMO Message
                    if (m_FormViewLicense != null)
                    {
                        // The licence view is replaced with a new instance, which the expiry
                        // message and the licence check below then use.
                        m_FormViewLicense.Close();
                        m_FormViewLicense.Dispose();
                        m_FormViewLicense = new ProductActivation.Form_ViewLicense("YOUR-PRODUCT-ID", "YOUR-PRODUCT-KEY", "OPC-Milestone-Corporate");
                    }
                    if (m_FormAbout != null)
                    {
                        m_FormAbout.Close();
                        m_FormAbout.Dispose();
                    }
                    // The change-value and system-configuration dialogs are closed too, so no
                    // other window stays open behind the modal message.
                    m_FormChangeValue.Close();
                    m_FormSystemConfiguration.Close();
                    // Stopping the DEMO timer first prevents another expiry tick while the modal
                    // message is open. OPC_Stop sets OPC_isStoppedUpdate, so the connection timer
                    // stops starting status threads.
                    GUI_Timer_DEMO_Version.Stop();
                    OPC_Stop();
                    OPC_HideForm();
                    OPC_LOG(enumImageLOG.Error, "OPC Server", "DEMO version timeout has expired.");
                    Message frmMsg = new Message(false, m_FormViewLicense);
                    frmMsg.setLayout_DEMOversionExpired();
                    frmMsg.ShowDialog();
                    frmMsg.Dispose();
                    // After the message closes, the licence view's camera count decides what
                    // happens. With 0 the form closes. With any other value ManagerLicense takes
                    // the licensed path, so OPC_LicenseState becomes Licensed and the following
                    // OPC_Start passes its licence check.
                    if (m_FormViewLicense.getLicenseMaxCamere() == 0)
                    {
                        //Close
                        Close();
                    }
                    else
                    {
                        ManagerLicense();
                        OPC_Start();
                    }
                }

                lockTimerDEMOversion = false;
            }
        }

        private void ManagerLicense()
        {
            // A camera licence count of 0 means no licence is installed, so the DEMO path runs;
            // any other count takes the licensed path. Both paths also recompute isLicensed for
            // every counted entity.
            if (m_FormViewLicense.getLicenseMaxCamere() == 0)
            {
                OPC_StartVersionDemo();
            }
            else
            {
                OPC_StartVersionLicensed();
            }
        }

        /// <summary>
        /// True only for DEMOversionRunning and Licensed. none, DEMOversionStarting,
        /// DEMOversionExpired and any other state return false, which blocks OPC_Start.
        /// </summary>
        private bool isStateLicense()
        {
            if (OPC_LicenseState == LicenseState.DEMOversionRunning
                || OPC_LicenseState == LicenseState.Licensed)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void OPC_StartVersionDemo()
        {
            // The title, log and modal message run only on the switch into DEMO mode. Later calls
            // while the DEMO is running skip straight to the licence recount below.
            if (OPC_LicenseState != LicenseState.DEMOversionRunning)
            {
                //Stop Timer for demo version
                GUI_Timer_DEMO_Version.Stop();

                //DEMO Message
                DateTime dtNow = DateTime.Now;
                // Before the cutoff the message names the cutoff. After it the message promises a
                // two-hour run instead. Both variants are logged at Error level.
                DateTime dtSet = Convert.ToDateTime("2019-08-31 23:59:59");
                String applicationMsg = "";
                if (dtNow <= dtSet)
                {
                    applicationMsg = String.Format("{0} {1}.", "OPC-Server will run in DEMO version until", dtSet);
                    this.Text = string.Format("{0} <{1} until {2}>", "OPC-SERVER Milestone - Corporate", "DEMO version", "2019-08-31 23:59:59");
                    OPC_LOG(enumImageLOG.Error, "OPC Server", "Some required OPC-Milestone-Corporate licenses are not installed. " + applicationMsg);
                }
                else
                {
                    applicationMsg = String.Format("{0} {1} hours", "OPC-Server will run in DEMO version for", 2);
                    this.Text = string.Format("{0} <{1}>", "OPC-SERVER Milestone - Corporate", "DEMO version");
                    OPC_LOG(enumImageLOG.Error, "OPC Server", "Some required OPC-Milestone-Corporate licenses are not installed. " + applicationMsg);
                }
                // The state stays DEMOversionStarting while the modal message is open, so
                // isStateLicense is false and OPC_Start does nothing until the user closes it.
                OPC_LicenseState = LicenseState.DEMOversionStarting;
                Message frmMsg = new Message(true, m_FormViewLicense);
                frmMsg.setLayout_DEMOversionStart(applicationMsg);
                frmMsg.ShowDialog();
                frmMsg.Dispose();
                OPC_LicenseState = LicenseState.DEMOversionRunning;

                //DEMO 2 hours
                GUI_Timer_DEMO_Version.Interval = 7200000;
                // The interval is 7,200,000 ms, that is 2 x 60 x 60 x 1000, or two hours. When it
                // elapses, GUI_Timer_DEMO_Version_Tick compares the clock with the cutoff.
                GUI_Timer_DEMO_Version.Start();
            }

            //License (n. Cameras)
            cameraCounterTotalForAllGateway = 0;
            // Both counters restart from zero on every call, so isLicensed is assigned again from
            // scratch each time.
            eventCounterTotalForAllGateway = 0;
            int numGateway = Convert.ToInt16(OPCInterface.listGateway.Count);
            for (int j = 0; j < numGateway; j++)
            {
                // Gateway 0 is always counted. Any other gateway is counted only when
                // IsConfiguredFromXML is 0, and entities of skipped gateways keep their previous
                // isLicensed value.
                if (OPCInterface.listGateway[j].IsConfiguredFromXML == 0 || j == 0) //Applica regole di Licenza solo per il gateway fisico (gestito con l'interfaccia)
                {
                    for (int i = 0; i < OPCInterface.listGateway[j].listEntity.Count; i++)
                    {
                        // An entity with isConfigured false is always unlicensed. A configured
                        // entity that is neither a camera nor a trigger event is always licensed.
                        if (OPCInterface.listGateway[j].listEntity[i].isConfigured) //Impostato dall'utente perchè non gestito da sollecitazioni esterne
                        {
                            if (OPCInterface.listGateway[j].listEntity[i].intType == enumEntityValueType.Camera)
                            {
                                // One camera counter runs across all counted gateways, so the
                                // first cameras in gateway-then-entity order take the licences.
                                // For example, with a limit of 2 and three configured cameras in
                                // gateway 0, entities one and two get true and the third gets
                                // false. The number in the log is i + 1, the position within its
                                // own gateway.
                                cameraCounterTotalForAllGateway = cameraCounterTotalForAllGateway + 1;
                                int licensedCamera = m_FormViewLicense.getLicenseMaxCamereLicensed_CORP();
                                if (cameraCounterTotalForAllGateway <= licensedCamera)
                                {
                                    OPCInterface.listGateway[j].listEntity[i].isLicensed = true;
                                    if (LOGdetail == enumLOGdetail.Medium || LOGdetail == enumLOGdetail.High)
                                    {
                                        string strLog_1 = string.Format("The camera {0} <{1}> is licensed by Northwind.", (i + 1), OPCInterface.listGateway[j].listEntity[i].strName);
                                        OPC_LOGOnFile(enumImageLOG.Info, "OPC Server", strLog_1);
                                    }
                                }
                                else
                                {
                                    OPCInterface.listGateway[j].listEntity[i].isLicensed = false;
                                }
                            }
                            else if (OPCInterface.listGateway[j].listEntity[i].intType == enumEntityValueType.TriggerEvent)
                            {
                                // Trigger events are counted the same way against the separate
                                // event limit, with their own running counter.
                                eventCounterTotalForAllGateway = eventCounterTotalForAllGateway + 1;
                                int licensedEvent = m_FormViewLicense.getLicenseMaxEventLicensed_CORP();
                                if (eventCounterTotalForAllGateway <= licensedEvent)
                                {
                                    OPCInterface.listGateway[j].listEntity[i].isLicensed = true;
                                    if (LOGdetail == enumLOGdetail.Medium || LOGdetail == enumLOGdetail.High)
                                    {
                                        string strLog_1 = string.Format("The event {0} <{1}> is licensed by Northwind.", (i + 1), OPCInterface.listGateway[j].listEntity[i].strName);
                                        OPC_LOGOnFile(enumImageLOG.Info, "OPC Server", strLog_1);
                                    }
                                }
                                else
                                {
                                    OPCInterface.listGateway[j].listEntity[i].isLicensed = false;
                                }
                            }
                            else
                            {
                                OPCInterface.listGateway[j].listEntity[i].isLicensed = true;
                            }
                        }
                        else
                        {
                            OPCInterface.listGateway[j].listEntity[i].isLicensed = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The title, log and state change run only on the first switch to Licensed, which also
        /// stops the DEMO timer. The counting loop below repeats the DEMO path's rules exactly, so
        /// a change to the licensing rules must be made in both methods.
        /// </summary>
        private void OPC_StartVersionLicensed()
        {
            if (OPC_LicenseState != LicenseState.Licensed)
            {
                this.Text = "OPC-SERVER Milestone - Corporate";
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Product Licenses are installed correctly. Product Licensed by Northwind.");
                OPC_LicenseState = LicenseState.Licensed;
                GUI_Timer_DEMO_Version.Stop();
            }

            //License (n. Cameras)
            cameraCounterTotalForAllGateway = 0;
            eventCounterTotalForAllGateway = 0;
            // The gateway list is read once. Gateways added while the loop runs are not counted.
            int numGateway = Convert.ToInt16(OPCInterface.listGateway.Count);
            for (int j = 0; j < numGateway; j++)
            {
                if (OPCInterface.listGateway[j].IsConfiguredFromXML == 0 || j == 0) //Applica regole di Licenza solo per il gateway fisico (gestito con l'interfaccia)
                {
                    for (int i = 0; i < OPCInterface.listGateway[j].listEntity.Count; i++)
                    {
                        if (OPCInterface.listGateway[j].listEntity[i].isConfigured) //Impostato dall'utente perchè non gestito da sollecitazioni esterne
                        {
                            if (OPCInterface.listGateway[j].listEntity[i].intType == enumEntityValueType.Camera)
                            {
                                cameraCounterTotalForAllGateway = cameraCounterTotalForAllGateway + 1;
                                int licensedCamera = m_FormViewLicense.getLicenseMaxCamereLicensed_CORP();
                                if (cameraCounterTotalForAllGateway <= licensedCamera)
                                {
                                    OPCInterface.listGateway[j].listEntity[i].isLicensed = true;
                                    if (LOGdetail == enumLOGdetail.Medium || LOGdetail == enumLOGdetail.High)
                                    {
                                        string strLog_1 = string.Format("The camera {0} <{1}> is licensed by Northwind.", (i + 1), OPCInterface.listGateway[j].listEntity[i].strName);
                                        OPC_LOGOnFile(enumImageLOG.Info, "OPC Server", strLog_1);
                                    }
                                }
                                else
                                {
                                    OPCInterface.listGateway[j].listEntity[i].isLicensed = false;
                                }
                            }
                            else if (OPCInterface.listGateway[j].listEntity[i].intType == enumEntityValueType.TriggerEvent)
                            {
                                eventCounterTotalForAllGateway = eventCounterTotalForAllGateway + 1;
                                int licensedEvent = m_FormViewLicense.getLicenseMaxEventLicensed_CORP();
                                if (eventCounterTotalForAllGateway <= licensedEvent)
                                {
                                    OPCInterface.listGateway[j].listEntity[i].isLicensed = true;
                                    if (LOGdetail == enumLOGdetail.Medium || LOGdetail == enumLOGdetail.High)
                                    {
                                        string strLog_1 = string.Format("The event {0} <{1}> is licensed by Northwind.", (i + 1), OPCInterface.listGateway[j].listEntity[i].strName);
                                        OPC_LOGOnFile(enumImageLOG.Info, "OPC Server", strLog_1);
                                    }
                                }
                                else
                                {
                                    OPCInterface.listGateway[j].listEntity[i].isLicensed = false;
                                }
                            }
                            else
                            {
                                OPCInterface.listGateway[j].listEntity[i].isLicensed = true;
                            }
                        }
                        else
                        {
                            OPCInterface.listGateway[j].listEntity[i].isLicensed = false;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Registers the OPC server with the WtOPCsvr library, using the server GUID, name and
        /// description and the fixed executable name in the start-up folder. Success and failure
        /// are only logged, and an exception is caught and logged, so the caller never sees a
        /// failure.
        /// </summary>
        private void OPC_Register()
        {
            bool result;

            try
            {
                string FilePath = Application.StartupPath + "\\OPC-Milestone-Corporate.exe";
                // The GUID is passed as its byte array, the same form used by InitWTOPCsvr and
                // UnregisterServer, so all three must use the same GUID_S4S_OPC_MILESTONE.
                result = WtOPCsvr_Library.WtOPCsvr_DLL.UpdateRegistry(
                    GUID_S4S_OPC_MILESTONE.ToByteArray(),
                    OPCInterface.objOPC_Property.strOPC_name,
                    OPCInterface.objOPC_Property.strOPC_description,
                    FilePath);
                if (result == true)
                {
                    string strResult = "Registration: ";
                    strResult += OPCInterface.objOPC_Property.strOPC_name;
                    OPC_LOG(enumImageLOG.Info, "WTOPCSvr", strResult);
                }
                else
                {
                    string strResult = "Registration OPC: ";
                    strResult += OPCInterface.objOPC_Property.strOPC_name;
                    OPC_LOG(enumImageLOG.Error, "WTOPCSvr", strResult);
                }
            }
            catch (Exception)
            {
                OPC_LOG(enumImageLOG.Error, "OPC Server", "Registration OPC: ");
            }
        }

        /// <summary>
        /// Removes the registration made by OPC_Register, using the same GUID and server name.
        /// Success is logged as Attention, and failures or exceptions are logged but not passed on.
        /// </summary>
        private void OPC_UnRegister()
        {
            bool result;

            try
            {
                result = WtOPCsvr_Library.WtOPCsvr_DLL.UnregisterServer(
                    GUID_S4S_OPC_MILESTONE.ToByteArray(),
                    OPCInterface.objOPC_Property.strOPC_name);
                if (result == true)
                {
                    string strResult = "Delete registration: ";
                    strResult += OPCInterface.objOPC_Property.strOPC_name;
                    OPC_LOG(enumImageLOG.Attention, "WTOPCSvr", strResult);
                }
                else
                {
                    string strResult = "Un-Registration OPC: ";
                    strResult += OPCInterface.objOPC_Property.strOPC_name;
                    OPC_LOG(enumImageLOG.Error, "WTOPCSvr", strResult);
                }
            }
            catch (Exception)
            {
                OPC_LOG(enumImageLOG.Error, "OPC Server", "Un-Registration OPC: ");
            }
        }
        
        /// <summary>
        /// Shows the waiting-for-disconnection tray state, asks every connected client to
        /// disconnect, then blocks the calling thread for 3000 ms before returning. If
        /// RequestDisconnect throws, the pause is skipped and only an Event log entry records it.
        /// </summary>
        private void OPC_Disconnect()
        {
            GUI_setIconTrayState(enumIconTrayState.waitDisconnectionClient);
            OPC_LOG(enumImageLOG.Info, "WTOPCSvr", "Server Application to request that all Clients gracefully disconnect.");
            try
            {
                WtOPCsvr_Library.WtOPCsvr_DLL.RequestDisconnect();
                System.Threading.Thread.Sleep(3000);
            }
            catch (System.Exception)
            {
                OPC_LOG(enumImageLOG.Event, "WTOPCSvr", "Server Application to request that all Clients gracefully disconnect, no completed.");
            }
        }

        private void OPC_Close()
        {
            // The form closes only after a Yes answer; No leaves everything running.
            if (MessageBox.Show("Are you sure you want to close the application?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Close();
            }
        }

        /// <summary>
        /// Runs only while isStateLicense is true; otherwise nothing changes and nothing is logged.
        /// Clearing OPC_isStoppedUpdate lets the connection timer start status threads again and
        /// the GUI timer count uptime. The Start and Stop buttons and menu items are swapped so
        /// only the action that makes sense is shown.
        /// </summary>
        private void OPC_Start()
        {
            if (isStateLicense() == true)
            {
                GUI_setIconTrayState(enumIconTrayState.play);
                OPC_isStoppedUpdate = false;
                GUI_Button_Start.Visible = false;
                GUI_Button_Pause.Visible = true;
                GUI_startServerToolStripMenuItem.Visible = false;
                GUI_stopServerToolStripMenuItem.Visible = true;
                GUI_startToolStripMenuItem.Visible = false;
                GUI_stopToolStripMenuItem.Visible = true;
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Started... OPC server starts to update the status of MILESTONE GATEWAY and OPC TAGs");
            }
        }

        /// <summary>
        /// Setting OPC_isStoppedUpdate makes the connection timer stop starting status threads and
        /// makes the GUI timer keep resetting OPC_StartTime. The button and menu pairs are swapped
        /// to offer Start again.
        /// </summary>
        private void OPC_Stop()
        {
            GUI_setIconTrayState(enumIconTrayState.stop);
            OPC_isStoppedUpdate = true;
            GUI_Button_Start.Visible = true;
            GUI_Button_Pause.Visible = false;
            GUI_startServerToolStripMenuItem.Visible = true;
            GUI_stopServerToolStripMenuItem.Visible = false;
            GUI_startToolStripMenuItem.Visible = true;
            GUI_stopToolStripMenuItem.Visible = false;
            OPC_LOG(enumImageLOG.Attention, "OPC Server", "Stopped... OPC server stops to update the status of MILESTONE GATEWAY and OPC TAGs");
        }

        /// <summary>
        /// Removes every OPC tag from the WtOPCsvr library and then from memory. TagHandle is
        /// indexed in parallel with listTags, so it must hold at least as many handles as there are
        /// tags. A failure on one tag is logged and the loop goes on with the next.
        /// </summary>
        private void OPC_Tags_Delete()
        {
            lockDeleteTag = true;
            int intTagsNumber = OPCInterface.listTags.Count;
            //CLear OPC Item from memory
            for (int i = 0; i < intTagsNumber; i++)
            {
                try
                {
                    WtOPCsvr_Library.WtOPCsvr_DLL.RemoveTag(TagHandle[i]);
                }
                catch (System.Exception)
                {
                    OPC_LOG(enumImageLOG.Error, "WTOPCSvr", "Deleted all OPC TAG(s) no completed.");
                }
            }
            //Clear OPC Item
            try
            {
                // Both lists are emptied together after the native removals, keeping listTags and
                // TagHandle the same length.
                OPCInterface.listTags.RemoveRange(0, intTagsNumber);
                TagHandle.Clear();
            }
            catch (Exception)
            {
                OPC_LOG(enumImageLOG.Error, "WTOPCSvr", "Deleted all OPC TAG(s) no completed.");
            }
            if (LOGdetail != enumLOGdetail.Low)
            {
                // The logged count is the number of tags present on entry.
                string strLogEx = String.Format("Deleted {0} OPC TAG(s) successfully.", intTagsNumber);
                OPC_LOG(enumImageLOG.Info, "WTOPCSvr", strLogEx);
            }
        }

        /// <summary>
        /// Starts the server session in a fixed order. It sets the vendor info and initializes
        /// WtOPCsvr with the server GUID, then enables write notifications through WriteCallback.
        /// Next it starts the first status thread and enables the timers, and last it calls
        /// OPC_Start. OPC_FirstAccess is cleared at the start.
        /// </summary>
        private void OPC_Initialization()
        {
            OPC_LOG(enumImageLOG.Info, "OPC Server", "OPC Server Session Initialization");
            OPC_FirstAccess = false;

            //Initialize WtOPCsvr
            WtOPCsvr_Library.WtOPCsvr_DLL.SetVendorInfo("Northwind OPC Server - Milestone Corporate");
            WtOPCsvr_Library.WtOPCsvr_DLL.InitWTOPCsvr(
                GUID_S4S_OPC_MILESTONE.ToByteArray(),
                250u);
            if (LOGdetail == enumLOGdetail.High)
            {
                OPC_LOG(enumImageLOG.Info, "WTOPCSvr", "Initiating OPC comunication.");
            }
            //Start of the write notification thread
            WtOPCsvr_Library.WtOPCsvr_DLL.EnableWriteNotification(this.WriteCallback, true);
            //Start Update System Status
            OPC_LOG(enumImageLOG.Info, "OPC Server", "Starting Update System Status");
            // This first thread makes connectionThread non-null, which the connection timer needs
            // before it will replace a finished thread.
            connectionThread = new Thread(new ThreadStart(MILESTONE_StatusConnection));
            connectionThread.Start();

            //Connection Status Setting
            timer_TriggerEventReset.Interval = 1000;

            //Timer Status      
            lockTimerConnection = false;
            // lockTimerConnection is reset just before the timer is enabled, so the first tick is
            // not skipped.
            GUI_Timer_Connection.Enabled = true;

            //Timer Command
            GUI_Timer_CommandSend.Interval = 250;
            // The command timer ticks every 250 ms.
            GUI_Timer_CommandSend.Enabled = true;

            //Timer GUI
            GUI_Timer_GUI.Enabled = true;
                        
            //Timer Status
            GUI_Timer_Status.Enabled = true;

            //Start menu and tool strip
            OPC_Start();
        }

        /// <summary>
        /// Background entry point that runs OPC_Update_XMLdate_to_OPCdate(false) and stores in
        /// ResultBackground whether it finished without an exception. m_Semaphore.Set is called on
        /// both paths, so a thread waiting on it is always released; the waiter should read
        /// ResultBackground after the signal.
        /// </summary>
        public void OPC_Update_XMLdate_to_OPCdateWithOutControl()
        {
            try
            {
                OPC_Update_XMLdate_to_OPCdate(false);
                ResultBackground = true;
            }
            catch (Exception)
            {
                ResultBackground = false;
            }
            m_Semaphore.Set();
        }

        /// <summary>
        /// Same as the variant without control, but calls OPC_Update_XMLdate_to_OPCdate(true).
        /// ResultBackground and m_Semaphore are set the same way, so only one of the two variants
        /// should run at a time.
        /// </summary>
        public void OPC_Update_XMLdate_to_OPCdateWithControl()
        {
            try
            {
                OPC_Update_XMLdate_to_OPCdate(true);
                ResultBackground = true;
            }
            catch (Exception)
            {
                ResultBackground = false;
            }
            m_Semaphore.Set();
        }

    }
}
