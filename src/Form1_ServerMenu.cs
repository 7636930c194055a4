/*
 * Handles the main form's menu actions: editing connection settings, reloading data manually,
 * opening the entity list, exporting OPC tags to CSV, and pushing an entity's connected state out
 * to its OPC tags. changeConfiguration copies the current values from OPCInterface and
 * XMLInterface into the m_FormConnectionParameters dialog and shows it modally. If the user
 * presses OK and then confirms, it writes the edited values back into XMLInterface, saves, and
 * calls OPC_Update_XMLdate_to_OPCdate(false). Each menu click handler first checks
 * isLicencesToUseGUIButtom and returns if it is false. export_OPCTAG_CSV writes one of two
 * layouts, chosen by OPCInterface.objSettings.intExport_Full.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using VideoOS.Platform;

using Microsoft.Win32;

using System.Xml.Serialization;

using System.Security.Cryptography;
using System.Diagnostics.Eventing.Reader;

namespace OPC_Milestone
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fills the dialog mostly from the OPCInterface values in use, but reads back into the
        /// XMLInterface string fields. An OK followed by Yes is the only path that changes stored
        /// settings. The recording server grid and the gateway fields use index 0 only, so an empty
        /// gateway list throws before the dialog opens.
        /// </summary>
        private void changeConfiguration()
        {

            // Start Xml_Read_ConnectionParameters
            m_FormConnectionParameters.listTempGateway = XMLInterface.listGateway;

            m_FormConnectionParameters.initialize();

            // Stored in milliseconds but shown in seconds. The division runs before the decimal
            // cast, so with an integer field 2500 ms displays as 2 and is saved back as "2000". A
            // value outside the control's Minimum/Maximum makes NumericUpDown throw.
            m_FormConnectionParameters.numericUpDownReconnectionFrequency.Value = (decimal)(OPCInterface.objSettings.intReconnectionFrequency / 1000);
            // Shown and saved in milliseconds with no conversion, unlike the two fields converted
            // by 1000.
            m_FormConnectionParameters.numericUpDownSystemUpdate.Value = (decimal)OPCInterface.objSettings.intStatusUpdate_ms;
            m_FormConnectionParameters.comboBox_DetailLOG.SelectedIndex = Convert.ToInt32(XMLInterface.objSettings.enumLogDetail) - 1;
            // The delimiter is a single char, so the text box starts with exactly one character.
            m_FormConnectionParameters.textBox_Delimiter_Export_CSV_file.Text = OPCInterface.objSettings.strCSVexportDelimiter.ToString();
            // Any nonzero intExport_Full checks the box. On save it is written back as "0" or "1".
            m_FormConnectionParameters.checkBox_Export_Full.Checked = Convert.ToBoolean(OPCInterface.objSettings.intExport_Full);
            // The same milliseconds-to-seconds display conversion as the reconnection frequency,
            // reversed by multiplying by 1000 on save.
            m_FormConnectionParameters.numericUpDownAutomaticCommandReset.Value = (decimal)(OPCInterface.objSettings.intAutomaticCommandReset_Sec / 1000);

            // Start XML_Read_Filters
            m_FormConnectionParameters.checkBox_TriggerEvent.Checked = OPCInterface.objFilterItemsDisplayed.isTriggerEventEnabled;
            // Each filter checkbox is seeded from OPCInterface.objFilterItemsDisplayed and later
            // saved as the bool text "True" or "False" into the matching XMLInterface string
            // field.
            m_FormConnectionParameters.checkBox_RecordingServer.Checked = OPCInterface.objFilterItemsDisplayed.isRecordingServerEnabled;
            m_FormConnectionParameters.checkBox_Camera.Checked = OPCInterface.objFilterItemsDisplayed.isCameraDisplayed;
            m_FormConnectionParameters.checkBox_Input.Checked = OPCInterface.objFilterItemsDisplayed.isInputDisplayed;
            m_FormConnectionParameters.checkBox_Microphone.Checked = OPCInterface.objFilterItemsDisplayed.isMicrophoneDisplayed;
            m_FormConnectionParameters.checkBox_Output.Checked = OPCInterface.objFilterItemsDisplayed.isOutputDisplayed;
            m_FormConnectionParameters.checkBox_Speaker.Checked = OPCInterface.objFilterItemsDisplayed.isSpeakerDisplayed;

            // Camera event filters follow the same pattern, read from objFilterEventsEnabled.
            m_FormConnectionParameters.checkBox_Camera_Recording.Checked = OPCInterface.objFilterEventsEnabled.isCameraRecordingEventEnabled;
            m_FormConnectionParameters.checkBox_Camera_Motion.Checked = OPCInterface.objFilterEventsEnabled.isCameraMotionDetectorEventEnabled;
            m_FormConnectionParameters.checkBox_Camera_Ptz.Checked = OPCInterface.objFilterEventsEnabled.isCameraPtzEventEnabled;

            // Start XML_Read_File_RecordingServer_List
            m_FormConnectionParameters.dataGridView_RecordingServer.Rows.Clear();
            // Each row gets three cells in the order ID, description, enabled. The save loop reads
            // Cells[0..2] by position and relies on this order.
            foreach (var r in XMLInterface.listGateway[0].listRecordingServers)
            {
                // r.Enabled fills the third cell, which the save loop parses back with
                // Convert.ToBoolean.
                m_FormConnectionParameters.dataGridView_RecordingServer.Rows.Add(r.ID, r.Description, r.Enabled);
            }

            // Called only after the filter checkboxes and the grid have been filled, so it sees
            // the values just loaded.
            m_FormConnectionParameters.checkValidFilter();
            // Stop  XML_Read_File_RecordingServer_List
            // Stop  XML_Read_Filters

            // Start XML_Read_File_Gateway
            m_FormConnectionParameters.numericUpDown_Gateway_ID.Value = OPCInterface.listGateway[0].intID;
            // The gateway fields come from OPCInterface.listGateway[0], while the recording server
            // grid above comes from XMLInterface.listGateway[0].
            m_FormConnectionParameters.textBox_Gateway_Description.Text = OPCInterface.listGateway[0].strDescription;
            // Connection type is 1-based, so type 1 selects combo index 0.
            m_FormConnectionParameters.comboBox_Gateway_AddressType.SelectedIndex = OPCInterface.listGateway[0].intConnectionType - 1;
            m_FormConnectionParameters.textBox_Gateway_IP.Text = OPCInterface.listGateway[0].strIP_without_Path;
            m_FormConnectionParameters.textBox_Gateway_User.Text = OPCInterface.listGateway[0].strUserName;
            m_FormConnectionParameters.textBox_Gateway_Password.Text = OPCInterface.listGateway[0].strPassword;
            // Any auto-alignment setting other than disabled shows as checked.
            if (OPCInterface.listGateway[0].eAutoAlignmentConfig == enumGatewayAutoAlignmentConfig.disabled)
            { m_FormConnectionParameters.checkBox_AutoAlignment.Checked = false; }
            else
            { m_FormConnectionParameters.checkBox_AutoAlignment.Checked = true; }
            // Stop XML_Read_File_Gateway

            // Stop Xml_Read_ConnectionParameters

            // Start XML_Update

            if (DialogResult.OK == m_FormConnectionParameters.ShowDialog())
            {
                // A second confirmation after OK. Answering No skips every write-back, the save
                // and the OPC refresh.
                string strMessage = "Are you sure you want reload xml file?";
                string strQuestion = "Question";

                if (DialogResult.Yes == MessageBox.Show(strMessage, strQuestion, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Start Xml_Update_ConnectionParameters
                    // Start XML_Update_File_LOG
                    XMLInterface.objSettings.strReconnectionFrequency = (m_FormConnectionParameters.numericUpDownReconnectionFrequency.Value * 1000).ToString();
                    // Saved as the control's decimal text, still in milliseconds.
                    XMLInterface.objSettings.strStatusUpdate_ms = m_FormConnectionParameters.numericUpDownSystemUpdate.Value.ToString();
                    // Reverses the minus one from loading: index 2 becomes log detail 3.
                    XMLInterface.objSettings.enumLogDetail = (enumLOGdetail)(m_FormConnectionParameters.comboBox_DetailLOG.SelectedIndex + 1);

                    // Stored as text "0" or "1", which loads back through intExport_Full.
                    if (m_FormConnectionParameters.checkBox_Export_Full.Checked == false)
                    { XMLInterface.objSettings.strExport_Full = "0"; }
                    else
                    { XMLInterface.objSettings.strExport_Full = "1"; }
                    // Seconds from the control times 1000, for example 5 becomes "5000".
                    XMLInterface.objSettings.strAutomaticCommandReset_Sec = (m_FormConnectionParameters.numericUpDownAutomaticCommandReset.Value * 1000).ToString();
                    // Stop XML_Update_File_LOG
                    // Start XML_Update_File_Filters

                    XMLInterface.objFilterItemsDisplayed.strTriggerEventDisplayed = m_FormConnectionParameters.checkBox_TriggerEvent.Checked.ToString();
                    // bool.ToString() produces "True" or "False".
                    XMLInterface.objFilterItemsDisplayed.strRecordingServerDisplayed = m_FormConnectionParameters.checkBox_RecordingServer.Checked.ToString();
                    XMLInterface.objFilterItemsDisplayed.strCameraDisplayed = m_FormConnectionParameters.checkBox_Camera.Checked.ToString();
                    XMLInterface.objFilterItemsDisplayed.strInputDisplayed = m_FormConnectionParameters.checkBox_Input.Checked.ToString();
                    XMLInterface.objFilterItemsDisplayed.strMicrophoneDisplayed = m_FormConnectionParameters.checkBox_Microphone.Checked.ToString();
                    XMLInterface.objFilterItemsDisplayed.strOutputDisplayed = m_FormConnectionParameters.checkBox_Output.Checked.ToString();
                    XMLInterface.objFilterItemsDisplayed.strSpeakerDisplayed = m_FormConnectionParameters.checkBox_Speaker.Checked.ToString();

                    XMLInterface.objFilterEventsEnabled.strCameraRecordingEventEnabled = m_FormConnectionParameters.checkBox_Camera_Recording.Checked.ToString();
                    XMLInterface.objFilterEventsEnabled.strCameraMotionDetectorEventEnabled = m_FormConnectionParameters.checkBox_Camera_Motion.Checked.ToString();
                    XMLInterface.objFilterEventsEnabled.strCameraPtzEventEnabled = m_FormConnectionParameters.checkBox_Camera_Ptz.Checked.ToString();

                    // Only the Enabled flag is applied from the grid. Descriptions typed in the
                    // grid are read but not stored.
                    foreach (DataGridViewRow row in m_FormConnectionParameters.dataGridView_RecordingServer.Rows)
                    {
                        object valueIDTmp = row.Cells[0].Value;
                        object valueName = row.Cells[1].Value;
                        object valueActiveTmp = row.Cells[2].Value;

                        string ID = valueIDTmp.ToString();
                        string description = valueName.ToString();
                        // Convert.ToBoolean accepts "True" or "False" in any case; any other text
                        // throws a FormatException.
                        bool status = Convert.ToBoolean(valueActiveTmp.ToString());

                        // Matches by ID string in the temporary list and takes the first hit. Grid
                        // rows with no matching ID are ignored.
                        XML_RecordingServer rs = m_FormConnectionParameters.listTempGateway[0].listRecordingServers.Where(r => r.ID == ID).FirstOrDefault();
                        if (rs != null)
                            rs.Enabled = status;
                    }
                    // Stop XML_Update_File_Filters
                    // Stop Xml_Update_ConnectionParameters

                    XMLInterface.listGateway = m_FormConnectionParameters.listTempGateway;

                    // XML is saved first, then the object list, both after listGateway has been
                    // replaced.
                    XMLInterface.saveXML();
                    XMLInterface.saveListObject();

                    // Start system information administration
                    OPC_Update_XMLdate_to_OPCdate(false);
                    // Stop system information administration
                }
            }
            // Stop XML_Update
        }
        /// <summary>
        /// Opens the configuration dialog only when the licence check passes.
        /// </summary>
        private void changeConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same licence gate guards every menu handler here.
            if (isLicencesToUseGUIButtom() == false) return;

            changeConfiguration();
        }
        private void dataReloadMilestoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (isLicencesToUseGUIButtom() == false) return;

            // Starts a manual alignment for gateway index 0.
            MILESTONE_Data_Reload(0, enumGatewayAutoAlignmentStatus.StartManualAlignment); // manual syncronization
        }
        private void listEntityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (isLicencesToUseGUIButtom() == false) return;

            // Licence-gated entry to the entity list window.
            openListEntityForm();
        }
        private void openListEntityForm()
        {
            // XMLInterface is passed by ref. Show() is non-modal, so several list windows can be
            // open at once.
            FormListEntity frmListEntity = new FormListEntity(ref XMLInterface);
            frmListEntity.Show();
        }
        private void exportOPCTAGsConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (isLicencesToUseGUIButtom() == false) return;

            // Licence-gated entry to the CSV export.
            export_OPCTAG_CSV();
        }
        //---------------------------------------------------------------------------//
        public void export_OPCTAG_CSV()
        {
            // The try covers the save dialog, opening the file and every row written. Any failure
            // ends the export with a message box.
            try
            {
                // Cancelling the dialog writes nothing and shows nothing.
                if (saveFileDialog_Export_OPC_TAG.ShowDialog() == DialogResult.OK)
                {
                    string strPath = saveFileDialog_Export_OPC_TAG.FileName;
                    // Uses the OPCInterface delimiter, which changeConfiguration shows but does
                    // not save back.
                    char delCSV = OPCInterface.objSettings.strCSVexportDelimiter;

                    // The using block disposes the writer even when a row write throws, so the
                    // file is not left open.
                    using (CsvFileWriter writer = new CsvFileWriter(strPath, delCSV))
                    {
                        // Only 0 selects the three-column list; any other value selects the full
                        // S/G/T layout.
                        if (OPCInterface.objSettings.intExport_Full == 0)
                        {
                            // A single row object is reused for every line and cleared before each
                            // refill.
                            CsvRow row = new CsvRow();

                            // String.Format treats its first argument as a format string and
                            // ignores the unused trailing index, so these header texts pass
                            // through unchanged. Tag texts are added as they are, since they may
                            // hold braces.
                            row.Add(String.Format("Full Tag name", 0));
                            row.Add(String.Format("Tag description text", 1));
                            row.Add(String.Format("OPC Class", 2));
                            writer.WriteRow(row);

                            // Tags whose isTagExported is false are skipped in both layouts.
                            for (int i = 0; i < OPCInterface.listTags.Count; i++)
                            {
                                if (OPCInterface.listTags[i].isTagExported)
                                {
                                    row.Clear();
                                    row.Add(OPCInterface.listTags[i].fullTagName);
                                    row.Add(OPCInterface.listTags[i].description);
                                    // The enum's name is written as the OPC class text.
                                    row.Add(OPCInterface.listTags[i].typeOfTag.ToString());
                                    writer.WriteRow(row);
                                }
                            }
                        }
                        else
                        {
                            // The full layout writes comment lines starting with "#" that describe
                            // each record kind. It then writes one S server record, one G group
                            // record named Zones, and one T record per exported tag.
                            CsvRow row = new CsvRow();

                            row.Add(String.Format("#", 0));
                            writer.WriteRow(row);
                            row.Clear();

                            // With no placeholders, string.Format returns these texts unchanged.
                            row.Add(string.Format("# Server Data: S"));
                            row.Add(string.Format("[Server name (DB element)]"));
                            row.Add(string.Format("[ProgId]"));
                            row.Add(string.Format("[Description]"));
                            row.Add(string.Format("[Name]"));
                            writer.WriteRow(row);
                            row.Clear();

                            row.Add(string.Format("#"));
                            writer.WriteRow(row);
                            row.Clear();

                            row.Add(string.Format("# [" + "opc_3" + "]"));
                            writer.WriteRow(row);
                            row.Clear();

                            // Convert.ToChar(34) is the double quote, so each name is wrapped in
                            // two quotes on each side. With names X and Y the cell reads # server
                            // = ""X"" ""Y"" with a trailing space.
                            row.Add(string.Format("# server = {0}{1}{2}{3}{4} {5}{6}{7}{8}{9} ", Convert.ToChar(34), Convert.ToChar(34), "Milestone_OPC_Server", Convert.ToChar(34), Convert.ToChar(34), Convert.ToChar(34), Convert.ToChar(34), "39433436-4443-4230-2D41-3333332D3435", Convert.ToChar(34), Convert.ToChar(34)));
                            writer.WriteRow(row);
                            row.Clear();

                            row.Add(String.Format("#", 0));
                            writer.WriteRow(row);
                            row.Clear();

                            // The server record: S, a fixed server name, the OPC name, the OPC
                            // description and a fixed name, in the header's order.
                            row.Add(string.Format("S"));
                            row.Add(string.Format("{0}", "Milestone_Corporate"));
                            row.Add(string.Format("{0}", OPCInterface.objOPC_Property.strOPC_name));
                            row.Add(string.Format("{0}", OPCInterface.objOPC_Property.strOPC_description));
                            row.Add(string.Format("{0}", "Milestone_OPC_Server"));
                            writer.WriteRow(row);
                            row.Clear();

                            row.Add(String.Format("#", 0));
                            writer.WriteRow(row);
                            row.Clear();

                            row.Add(string.Format("# Groups Data: G  "));
                            row.Add(string.Format("[Group name (DB element)]"));
                            row.Add(string.Format("[Description]"));
                            row.Add(string.Format("[Name]"));
                            writer.WriteRow(row);
                            row.Clear();

                            row.Add(String.Format("#", 0));
                            writer.WriteRow(row);
                            row.Clear();

                            // The single group record uses Zones for its group name, description
                            // and name.
                            row.Add(string.Format("G"));
                            row.Add(string.Format("Zones"));
                            row.Add(string.Format("Zones"));
                            row.Add(string.Format("Zones"));
                            writer.WriteRow(row);
                            row.Clear();

                            row.Add(String.Format("#", 0));
                            writer.WriteRow(row);
                            row.Clear();

                            // This header describes the T rows written in the loop below.
                            row.Add(string.Format("# Tag Data: T"));
                            row.Add(string.Format("[Tag name]"));
                            row.Add(string.Format("[Type]"));
                            row.Add(string.Format("[Direction]"));
                            row.Add(string.Format("[PVSS DP name]"));
                            row.Add(string.Format("[PVSS DPT name]"));
                            row.Add(string.Format("[PVSS DPE name]"));
                            row.Add(string.Format("[Description]"));
                            row.Add(string.Format("[Name]"));
                            writer.WriteRow(row);
                            row.Clear();

                            row.Add(String.Format("#", 0));
                            // This row is not cleared here. The loop clears it before each tag, so
                            // the "#" is never repeated.
                            writer.WriteRow(row);

                            for (int i = 0; i < OPCInterface.listTags.Count; i++)
                            {
                                if (OPCInterface.listTags[i].isTagExported)
                                {
                                    row.Clear();
                                    // Each T row has eight cells: T, full tag name, type, IO,
                                    // description, class, description, description.
                                    row.Add(string.Format("T"));
                                    row.Add(OPCInterface.listTags[i].fullTagName);
                                    // Maps the value type to the export type text. Int16 becomes
                                    // INT16, Float becomes FLOAT32, and an unlisted type gets an
                                    // empty cell so later columns keep their positions.
                                    switch (OPCInterface.listTags[i].ValueType)
                                    {
                                        case (enumTypeVariable.Int16):
                                            row.Add(string.Format("INT16"));
                                            break;
                                        case (enumTypeVariable.Int32):
                                            row.Add(string.Format("INT32"));
                                            break;
                                        case (enumTypeVariable.Float):
                                            row.Add(string.Format("FLOAT32"));
                                            break;
                                        case (enumTypeVariable.String):
                                            row.Add(string.Format("STRING"));
                                            break;
                                        case (enumTypeVariable.Boolean):
                                            row.Add(string.Format("BOOLEAN"));
                                            break;
                                        default:
                                            row.Add(string.Format(""));
                                            break;
                                    }
                                    row.Add(string.Format("IO"));
                                    row.Add(OPCInterface.listTags[i].description);
                                    // Float tags get GMS_OPC_AnalogInput. Every other listed type
                                    // gets GMS_OPC_MultiStateInput, and an unlisted type gets an
                                    // empty cell.
                                    switch (OPCInterface.listTags[i].ValueType)
                                    {
                                        case (enumTypeVariable.Int16):
                                            row.Add(string.Format("GMS_OPC_MultiStateInput"));
                                            break;
                                        case (enumTypeVariable.Int32):
                                            row.Add(string.Format("GMS_OPC_MultiStateInput"));
                                            break;
                                        case (enumTypeVariable.Float):
                                            row.Add(string.Format("GMS_OPC_AnalogInput"));
                                            break;
                                        case (enumTypeVariable.String):
                                            row.Add(string.Format("GMS_OPC_MultiStateInput"));
                                            break;
                                        case (enumTypeVariable.Boolean):
                                            row.Add(string.Format("GMS_OPC_MultiStateInput"));
                                            break;
                                        default:
                                            row.Add(string.Format(""));
                                            break;
                                    }
                                    row.Add(OPCInterface.listTags[i].description);
                                    row.Add(OPCInterface.listTags[i].description);
                                    writer.WriteRow(row);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions during export are written to the console and shown to the user; they
                // are not rethrown.
                Console.WriteLine(e.ToString());
                // Only e.Message reaches the user; the full exception text goes to the console.
                MessageBox.Show("Export OPC TAGs failed: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //---------------------------------------------------------------------------//
        //---------------------------------------------------------------------------//
        public void setEntityConnectionStateToConnected(int indexGateway, OPC_Entity opcEntity)
        {
            // opcEntity.index selects the stored entity in the given gateway's list. Both fields
            // are set before the tag updates below, so those updates publish the new values.
            OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].intConnected = enumEntityValueConnection.Connected;
            OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].intState = enumEntityValueState.Connected;
            // Pushes each entity field to the OPC tag whose index is stored on the entity:
            // connection, state, name, recording server, type and command, six updates in total.
            OPC_TAG_Update(OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].indexTAG_intConnected, OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].intConnected, indexGateway);
            OPC_TAG_Update(OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].indexTAG_intState, OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].intState, indexGateway);
            OPC_TAG_Update(OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].indexTAG_strName, OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].strName, indexGateway);
            OPC_TAG_Update(OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].indexTAG_strRecordingServer, OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].strRecordingServer, indexGateway);
            OPC_TAG_Update(OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].indexTAG_intType, OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].intType, indexGateway);
            OPC_TAG_Update(OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].indexTAG_intCommand, OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].intCommand, indexGateway);

            // Tests the type on the passed entity, not the stored one. For cameras it also resets
            // event activation to Normal and the PTZ session to Stopped, and publishes both.
            if (opcEntity.intType == enumEntityValueType.Camera)
            {
                OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].intCameraEventActivation = enumEntityValueCameraEventActivation.Normal;
                OPC_TAG_Update(OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].indexTAG_intCameraEventActivation, OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].intCameraEventActivation, indexGateway);
                OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].intPTZManualSessionStarted = enumEntityValuePTZ.Stopped;
                OPC_TAG_Update(OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].indexTAG_intPTZManualSessionStarted, OPCInterface.listGateway[indexGateway].listEntity[opcEntity.index].intPTZManualSessionStarted, indexGateway);
            }
        }
        //---------------------------------------------------------------------------//
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true only on an explicit Dispose call, so the designer components are
            // released only then.
            if( disposing )
            {
                // components can be null when the designer created no components, hence the check.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // The base Form cleanup runs in both cases.
            base.Dispose( disposing );
        }
    }
}
