/*
 * Keeps the form's tree view in step with the OPC interface's settings, gateways and entities, and
 * records which tree node the user has selected. OPC_TreeView_Update walks
 * OPCInterface.listGateway and each gateway's listEntity in the same order as the tree's nodes. It
 * addresses nodes purely by position, so the tree must already hold children in exactly the layout
 * this code expects. It rewrites a text only when it differs, and fills in child rows only for
 * nodes that are expanded. It moves itself onto the tree view's thread with Invoke and runs again
 * after any node expands. GUI_treeView_AfterSelect matches the selected node against
 * OPCInterface.listTags and stores a gateway and entity index pair in selectedEntity.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web.Services.Description;
using System.Reflection.Emit;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Imaging;
using System.ServiceModel.Configuration;

namespace OPC_Milestone
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Has the same signature as OPC_TreeView_Update, so that method can be wrapped and passed
        /// to Control.Invoke when it is called from a thread that does not own the tree view.
        /// </summary>
        private delegate void DelegateOPC_TreeViewUpdate();

        #region COMPONENTS DECLARATION


        #endregion COMPONENTS DECLARATION




        #region VARIABLES


        #endregion VARIABLES




        #region OPC SERVER

        /// <summary>
        /// Refreshes icons and texts in the existing tree from the current OPCInterface data. It
        /// never adds or removes nodes. Root node 0 holds three settings rows, and root node 1+g
        /// belongs to gateway g. Inside a gateway node there are eight info rows, followed by one
        /// node per entity, each with its own type-dependent rows.
        /// </summary>
        private void OPC_TreeView_Update()
        {
            // Returns at once when the license state is DEMOversionExpired, so the tree keeps
            // whatever it last showed. Both operands of the || test the same value.
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == LicenseState.DEMOversionExpired)
                return;

            // Check if GUI_treeView.Invoke is required
            if (GUI_treeView.InvokeRequired)
            {
                // Control.Invoke runs this same method on the tree view's owning thread and blocks
                // until it finishes. The second pass sees InvokeRequired as false and does the
                // real work.
                GUI_treeView.Invoke(new DelegateOPC_TreeViewUpdate(OPC_TreeView_Update));
                // Returning here keeps the calling thread from touching the tree after the
                // marshalled call has already updated it.
                return;
            }

            // Minimize
            if (WindowState == System.Windows.Forms.FormWindowState.Minimized)
                return;

            // Every node lookup below is positional. If a child index does not exist, or a list
            // changes underneath, an exception is thrown and handled by the catch, which logs it
            // and ends this pass.
            try
            {
                // Show refresh indicator
                GUI_pictureBoxRefresh_TreeView.Visible = true;

                // Child position inside the current gateway node. It is reset to 0 for each
                // gateway at the top of the gateway loop, and after the eight info rows it points
                // at the first entity's node.
                int nodeIndex = 0;

                // Interface & settings
                if (GUI_treeView.Nodes[0].IsExpanded)
                {
                    // Compare-then-set is used for every row in this method, so a node's Text is
                    // assigned only when the freshly built string differs from what is shown. For
                    // example, an unchanged reconnection frequency leaves row 0 untouched on every
                    // pass.
                    if (GUI_treeView.Nodes[0].Nodes[0].Text != "ReconnectionFrequency_ms: <" + OPCInterface.objSettings.intReconnectionFrequency.ToString() + ">")
                        GUI_treeView.Nodes[0].Nodes[0].Text = "ReconnectionFrequency_ms: <" + OPCInterface.objSettings.intReconnectionFrequency.ToString() + ">";
                    // Settings row 1 shows the status update interval in milliseconds, formatted
                    // the same way as row 0.
                    if (GUI_treeView.Nodes[0].Nodes[1].Text != "System_status_update_ms: <" + OPCInterface.objSettings.intStatusUpdate_ms.ToString() + ">")
                        GUI_treeView.Nodes[0].Nodes[1].Text = "System_status_update_ms: <" + OPCInterface.objSettings.intStatusUpdate_ms.ToString() + ">";
                    // Settings row 2 shows the XML upload date using DateTime.ToString with the
                    // current culture's format.
                    if (GUI_treeView.Nodes[0].Nodes[2].Text != "Date_XML_Upload: <" + OPCInterface.dateXMLUploaded.ToString() + ">")
                        GUI_treeView.Nodes[0].Nodes[2].Text = "Date_XML_Upload: <" + OPCInterface.dateXMLUploaded.ToString() + ">";
                }

                // Gateway
                int indexGateway_max = OPCInterface.listGateway.Count;
                // Gateway g maps to root node 1+g because root node 0 holds the settings. For
                // example, gateway 2 lives at GUI_treeView.Nodes[3].
                for (int indexGateway = 0; indexGateway < indexGateway_max; indexGateway++)
                {
                    // Only the first gateway, and any gateway whose IsConfiguredFromXML equals 0,
                    // are refreshed. Every other gateway's node keeps its current icon and texts
                    // on this pass.
                    if (OPCInterface.listGateway[indexGateway].IsConfiguredFromXML == 0 || indexGateway == 0)
                    {
                        // Restarts the child count for this gateway, so its info rows are always
                        // read from positions 0 to 7.
                        nodeIndex = 0;
                        // The expanded state is read up front. The icon below is updated even for
                        // a collapsed gateway, but its rows and entities are refreshed only when
                        // it is open.
                        bool isExpanded = GUI_treeView.Nodes[1 + indexGateway].IsExpanded;

                        // Image index 5 marks a Disconnected gateway. Any other connection state,
                        // including intermediate ones, gets index 4.
                        if (OPCInterface.listGateway[indexGateway].intConnectionState == enumGatewayValueConnection.Disconnected)
                            GUI_treeView.Nodes[1 + indexGateway].ImageIndex = 5;
                        else
                            GUI_treeView.Nodes[1 + indexGateway].ImageIndex = 4;

                        // A collapsed gateway's children are skipped. They are brought up to date
                        // when the user expands the node, because AfterExpand calls this method
                        // again.
                        if (isExpanded)
                        {
                            // The eight info rows come in a fixed order: Configured, ID,
                            // Description, IP, User, Connection, LastUpdate, AlignmentState. Each
                            // one advances nodeIndex by one.
                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Text != "Configured: <" + OPCInterface.listGateway[indexGateway].IsConfiguredFromXML.ToString() + ">")
                                GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Text = "Configured: <" + OPCInterface.listGateway[indexGateway].IsConfiguredFromXML.ToString() + ">";
                            // Each increment must follow its row. If a row is removed here without
                            // removing the matching increment, every later row and every entity
                            // node shifts onto the wrong child.
                            nodeIndex++;
                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Text != "ID: <" + OPCInterface.listGateway[indexGateway].intID.ToString() + ">")
                                GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Text = "ID: <" + OPCInterface.listGateway[indexGateway].intID.ToString() + ">";
                            nodeIndex++;
                            // Description, IP and User are inserted as raw strings. A null string
                            // concatenates as empty, giving a text such as "IP: <>".
                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Text != "Description: <" + OPCInterface.listGateway[indexGateway].strDescription + ">")
                                GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Text = "Description: <" + OPCInterface.listGateway[indexGateway].strDescription + ">";
                            nodeIndex++;
                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Text != "IP: <" + OPCInterface.listGateway[indexGateway].strIP + ">")
                                GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Text = "IP: <" + OPCInterface.listGateway[indexGateway].strIP + ">";
                            nodeIndex++;
                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Text != "User: <" + OPCInterface.listGateway[indexGateway].strUserName + ">")
                                GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Text = "User: <" + OPCInterface.listGateway[indexGateway].strUserName + ">";
                            nodeIndex++;
                            // Enum rows show the numeric value from Convert.ToInt16, then a space,
                            // then the enum member name. A value with no named member prints its
                            // number twice.
                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Text != "Connection: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].intConnectionState).ToString() + " " + OPCInterface.listGateway[indexGateway].intConnectionState.ToString() + ">")
                                GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Text = "Connection: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].intConnectionState).ToString() + " " + OPCInterface.listGateway[indexGateway].intConnectionState.ToString() + ">";
                            nodeIndex++;
                            // LastUpdate uses DateTime.ToString with the current culture, so the
                            // shown format follows the machine's regional settings.
                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Text != "LastUpdate: <" + OPCInterface.listGateway[indexGateway].dateLastUpdate.ToString() + ">")
                                GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Text = "LastUpdate: <" + OPCInterface.listGateway[indexGateway].dateLastUpdate.ToString() + ">";
                            nodeIndex++;
                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Text != "AlignmentState: <" + OPCInterface.listGateway[indexGateway].eAlignmentState.ToString() + ">")
                                GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Text = "AlignmentState: <" + OPCInterface.listGateway[indexGateway].eAlignmentState.ToString() + ">";
                            // After this increment nodeIndex is 8, which is the position of the
                            // first entity node under this gateway.
                            nodeIndex++;

                            // Entity
                            int indexEntity_max = OPCInterface.listGateway[indexGateway].listEntity.Count;
                            // Entity e sits at child 8+e of its gateway node, because nodeIndex
                            // starts at 8 and grows by one per entity at the loop end. For
                            // example, entity 3 is child 11.
                            for (int indexEntity = 0; indexEntity < indexEntity_max; indexEntity++)
                            {
                                // Row position inside the current entity node, restarting at 0 for
                                // each entity.
                                int nodeIndex_Entity = 0;
                                // Read from the entity node before its icon changes. As with
                                // gateways, rows are refreshed only when this entity node is open.
                                bool isEntityExpanded = GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].IsExpanded;

                                // The icon is chosen by entity type from Config constants. A type
                                // matching none of the six branches keeps whatever icon the node
                                // already has.
                                if (OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intType == enumEntityValueType.Camera)
                                    GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].ImageIndex = Config._ICON_CAMERA;
                                else if (OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intType == enumEntityValueType.Microphone)
                                    GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].ImageIndex = Config._ICON_MICROPHONE;
                                else if (OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intType == enumEntityValueType.Input)
                                    GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].ImageIndex = Config._ICON_INPUT;
                                else if (OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intType == enumEntityValueType.Output)
                                    GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].ImageIndex = Config._ICON_OUTPUT;
                                else if (OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intType == enumEntityValueType.Speaker)
                                    GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].ImageIndex = Config._ICON_SPEAKER;
                                else if (OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intType == enumEntityValueType.TriggerEvent)
                                    GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].ImageIndex = Config._ICON_TRIGGER_EVENT;

                                // The row sequence inside an entity depends on its type. A Camera
                                // has 11 rows: Name, RecordingServer, Type, Enable, Connection,
                                // RecordingState, MotionState, PTZManualSessionState,
                                // EventActivation, State, Command. An Output has 8 and an Input
                                // has 7. A TriggerEvent has 6 (Name, RecordingServer, Type,
                                // EventState, Connection, State), and so do Microphone and
                                // Speaker.
                                if (isEntityExpanded)
                                {
                                    // && binds tighter than ||. Real values are shown when the
                                    // demo is running, or when this entity is licensed and the
                                    // license state is Licensed. Any other combination shows a
                                    // placeholder such as "Name: <Unknown>".
                                    if (OPC_LicenseState == LicenseState.DEMOversionRunning || OPCInterface.listGateway[indexGateway].listEntity[indexEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed)
                                    {
                                        if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "Name: <" + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].strName + ">")
                                            GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "Name: <" + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].strName + ">";
                                    }
                                    else
                                        if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "Name: <Unknown>")
                                        GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "Name: <Unknown>";
                                    // Name is always row 0, RecordingServer row 1 and Type row 2,
                                    // whatever the entity type.
                                    nodeIndex_Entity++;

                                    if (OPC_LicenseState == LicenseState.DEMOversionRunning || OPCInterface.listGateway[indexGateway].listEntity[indexEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed)
                                    {
                                        if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "RecordingServer: <" + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].strRecordingServer + ">")
                                            GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "RecordingServer: <" + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].strRecordingServer + ">";
                                    }
                                    else
                                        if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "RecordingServer: <Unknown>")
                                        GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "RecordingServer: <Unknown>";
                                    nodeIndex_Entity++;

                                    if (OPC_LicenseState == LicenseState.DEMOversionRunning || OPCInterface.listGateway[indexGateway].listEntity[indexEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed)
                                    {
                                        // When the entity is not licensed, the placeholder shows
                                        // only the number of enumEntityValueType.Unknown, without
                                        // its name. Licensed rows show both number and name.
                                        if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "Type: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intType).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intType.ToString() + ">")
                                            GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "Type: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intType).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intType.ToString() + ">";
                                    }
                                    else
                                        if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "Type: <" + Convert.ToInt16(enumEntityValueType.Unknown).ToString() + ">")
                                        GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "Type: <" + Convert.ToInt16(enumEntityValueType.Unknown).ToString() + ">";
                                    nodeIndex_Entity++;

                                    // Only Input and Output entities have a SignalState row at
                                    // position 3. For them every later row sits one position
                                    // further down than for other types.
                                    if (OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intType == enumEntityValueType.Input ||
                                        OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intType == enumEntityValueType.Output)
                                    {
                                        if (OPC_LicenseState == LicenseState.DEMOversionRunning || OPCInterface.listGateway[indexGateway].listEntity[indexEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed)
                                        {
                                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "SignalState: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intSignalState).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intSignalState.ToString() + ">")
                                                GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "SignalState: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intSignalState).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intSignalState.ToString() + ">";
                                        }
                                        else
                                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "SignalState: <" + Convert.ToInt16(enumEntityValueSignalState.Unknown).ToString() + ">")
                                            GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "SignalState: <" + Convert.ToInt16(enumEntityValueSignalState.Unknown).ToString() + ">";

                                        // The increment is inside the type check, so types without
                                        // a SignalState row do not reserve a slot for it.
                                        nodeIndex_Entity++;
                                    }

                                    // Only TriggerEvent entities have an EventState row, at
                                    // position 3.
                                    if (OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intType == enumEntityValueType.TriggerEvent)
                                    {
                                        if (OPC_LicenseState == LicenseState.DEMOversionRunning || OPCInterface.listGateway[indexGateway].listEntity[indexEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed)
                                        {
                                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "EventState: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intTriggerEventState).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intTriggerEventState.ToString() + ">")
                                                GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "EventState: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intTriggerEventState).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intTriggerEventState.ToString() + ">";
                                        }
                                        else
                                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "EventState: <" + Convert.ToInt16(enumEntityValueTriggerEventState.Unknown).ToString() + ">")
                                            GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "EventState: <" + Convert.ToInt16(enumEntityValueTriggerEventState.Unknown).ToString() + ">";

                                        // Advances past EventState, so a TriggerEvent's Connection
                                        // row lands at position 4.
                                        nodeIndex_Entity++;
                                    }

                                    // Every type except TriggerEvent has an Enable row. A
                                    // TriggerEvent therefore goes straight from EventState to
                                    // Connection.
                                    if (OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intType != enumEntityValueType.TriggerEvent)
                                    {
                                        if (OPC_LicenseState == LicenseState.DEMOversionRunning || OPCInterface.listGateway[indexGateway].listEntity[indexEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed)
                                        {
                                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "Enable: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intEnable).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intEnable.ToString() + ">")
                                                GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "Enable: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intEnable).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intEnable.ToString() + ">";
                                        }
                                        else
                                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "Enable: <" + Convert.ToInt16(enumEntityValueEnable.Unknown).ToString() + ">")
                                            GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "Enable: <" + Convert.ToInt16(enumEntityValueEnable.Unknown).ToString() + ">";

                                        // Advances past Enable. For example, a Camera reaches
                                        // position 4 here and an Input reaches position 5.
                                        nodeIndex_Entity++;
                                    }

                                    // Every entity type has a Connection row, at whatever position
                                    // the earlier type-dependent rows have left.
                                    if (OPC_LicenseState == LicenseState.DEMOversionRunning || OPCInterface.listGateway[indexGateway].listEntity[indexEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed)
                                    {
                                        if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "Connection: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intConnected).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intConnected.ToString() + ">")
                                            GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "Connection: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intConnected).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intConnected.ToString() + ">";
                                    }
                                    else
                                        if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "Connection: <" + Convert.ToInt16(enumEntityValueConnection.Unknown).ToString() + ">")
                                        GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "Connection: <" + Convert.ToInt16(enumEntityValueConnection.Unknown).ToString() + ">";

                                    // Advances past Connection, so the Camera-only rows start at
                                    // position 5.
                                    nodeIndex_Entity++;

                                    // Only Camera entities get the next four rows, at positions 5
                                    // to 8: RecordingState, MotionState, PTZManualSessionState and
                                    // EventActivation.
                                    if (OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intType == enumEntityValueType.Camera)
                                    {
                                        if (OPC_LicenseState == LicenseState.DEMOversionRunning || OPCInterface.listGateway[indexGateway].listEntity[indexEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed)
                                        {
                                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "RecordingState: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intRecordingStarted).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intRecordingStarted.ToString() + ">")
                                                GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "RecordingState: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intRecordingStarted).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intRecordingStarted.ToString() + ">";
                                        }
                                        else
                                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "RecordingState: <" + Convert.ToInt16(enumEntityValueRecording.Unknown).ToString() + ">")
                                            GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "RecordingState: <" + Convert.ToInt16(enumEntityValueRecording.Unknown).ToString() + ">";

                                        // The increments between the four camera rows keep them at
                                        // consecutive positions.
                                        nodeIndex_Entity++;

                                        if (OPC_LicenseState == LicenseState.DEMOversionRunning || OPCInterface.listGateway[indexGateway].listEntity[indexEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed)
                                        {
                                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "MotionState: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intMotionStarted).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intMotionStarted.ToString() + ">")
                                                GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "MotionState: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intMotionStarted).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intMotionStarted.ToString() + ">";
                                        }
                                        else
                                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "MotionState: <" + Convert.ToInt16(enumEntityValueMotion.Unknown).ToString() + ">")
                                            GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "MotionState: <" + Convert.ToInt16(enumEntityValueMotion.Unknown).ToString() + ">";

                                        // Advances from MotionState at position 6 to
                                        // PTZManualSessionState at position 7.
                                        nodeIndex_Entity++;

                                        if (OPC_LicenseState == LicenseState.DEMOversionRunning || OPCInterface.listGateway[indexGateway].listEntity[indexEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed)
                                        {
                                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "PTZManualSessionState: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intPTZManualSessionStarted).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intPTZManualSessionStarted.ToString() + ">")
                                                GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "PTZManualSessionState: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intPTZManualSessionStarted).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intPTZManualSessionStarted.ToString() + ">";
                                        }
                                        else
                                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "PTZManualSessionState: <" + Convert.ToInt16(enumEntityValuePTZ.Unknown).ToString() + ">")
                                            GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "PTZManualSessionState: <" + Convert.ToInt16(enumEntityValuePTZ.Unknown).ToString() + ">";

                                        // Advances to EventActivation at position 8, the last of
                                        // the camera rows.
                                        nodeIndex_Entity++;

                                        if (OPC_LicenseState == LicenseState.DEMOversionRunning || OPCInterface.listGateway[indexGateway].listEntity[indexEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed)
                                        {
                                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "EventActivation: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intCameraEventActivation).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intCameraEventActivation.ToString() + ">")
                                                GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "EventActivation: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intCameraEventActivation).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intCameraEventActivation.ToString() + ">";
                                        }
                                        else
                                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "EventActivation: <" + Convert.ToInt16(enumEntityValueCameraEventActivation.Unknown).ToString() + ">")
                                            GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "EventActivation: <" + Convert.ToInt16(enumEntityValueCameraEventActivation.Unknown).ToString() + ">";

                                        // Leaves a Camera at position 9, where its State row
                                        // follows.
                                        nodeIndex_Entity++;
                                    }

                                    // Every type has a State row. It is the last row except for
                                    // Camera and Output entities.
                                    if (OPC_LicenseState == LicenseState.DEMOversionRunning || OPCInterface.listGateway[indexGateway].listEntity[indexEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed)
                                    {
                                        if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "State: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intState).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intState.ToString() + ">")
                                            GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "State: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intState).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intState.ToString() + ">";
                                    }
                                    else
                                        if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "State: <" + Convert.ToInt16(enumEntityValueState.Unknown).ToString() + ">")
                                        GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "State: <" + Convert.ToInt16(enumEntityValueState.Unknown).ToString() + ">";

                                    // Advances past State. Command, if present, is the final row:
                                    // position 10 for a Camera and position 7 for an Output.
                                    nodeIndex_Entity++;

                                    // Only Camera and Output entities have a Command row.
                                    if (OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intType == enumEntityValueType.Camera ||
                                        OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intType == enumEntityValueType.Output)
                                    {
                                        if (OPC_LicenseState == LicenseState.DEMOversionRunning || OPCInterface.listGateway[indexGateway].listEntity[indexEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed)
                                        {
                                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "Command: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intCommand).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intCommand.ToString() + ">")
                                                GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "Command: <" + Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intCommand).ToString() + " " + OPCInterface.listGateway[indexGateway].listEntity[indexEntity].intCommand.ToString() + ">";
                                        }
                                        else
                                            if (GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text != "Command: <" + Convert.ToInt16(enumEntityValueCommand.Unknown).ToString() + ">")
                                            GUI_treeView.Nodes[1 + indexGateway].Nodes[nodeIndex].Nodes[nodeIndex_Entity].Text = "Command: <" + Convert.ToInt16(enumEntityValueCommand.Unknown).ToString() + ">";

                                        // Nothing follows Command, so this last increment only
                                        // keeps the counting pattern consistent.
                                        nodeIndex_Entity++;
                                    }
                                }

                                // Advances to the next entity node even when this one was
                                // collapsed, so entity positions stay aligned with listEntity.
                                nodeIndex++;
                            }
                        }
                    }
                }

                // Hide refresh indicator
                GUI_pictureBoxRefresh_TreeView.Visible = false;
            }
            catch (Exception e_Tree)
            {
                // Logs the whole exception text as an Error with source "OPC Server". No node
                // changes are rolled back, so rows already written in this pass stay updated.
                OPC_LOG(enumImageLOG.Error, "OPC Server", String.Format("OPC GUI - Tree View no updated. {0}", e_Tree));
            }
        }

        #endregion OPC SERVER




        #region EVENTS

        /// <summary>
        /// Nodes that were collapsed were skipped by earlier passes. Refreshing right after
        /// expansion fills the newly visible rows with current values instead of stale ones.
        /// </summary>
        private void GUI_treeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            OPC_TreeView_Update();
        }

        /// <summary>
        /// Sets selectedEntity from the tag whose treeNode is the newly selected node. Slot 0
        /// receives the gateway index and slot 1 the entity index.
        /// </summary>
        private void GUI_treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Any exception in the scan, for example a tag index outside listGateway or
            // listEntity, is swallowed. selectedEntity then keeps whatever values were written
            // before the failure.
            try
            {
                // -2 in both slots means no handled selection. It stays when no tag matches, or
                // when the matching tag is an entity of an unhandled type.
                selectedEntity[0] = -2;
                selectedEntity[1] = -2;

                // The loop has no break. If several tags point at the same node, each match is
                // applied in turn and the last one decides the result.
                for (int i = 0; i < OPCInterface.listTags.Count; i++)
                {
                    // Compares TreeNode references, so only the exact node object stored in the
                    // tag matches, not a node with the same text.
                    if (OPCInterface.listTags[i].treeNode == GUI_treeView.SelectedNode)
                    {
                        // Gateway
                        if (OPCInterface.listTags[i].indexGateway == -1 && OPCInterface.listTags[i].indexEntity == -1)
                        {
                            // A tag with both indices at -1 marks a gateway node, recorded as -1
                            // in both slots to tell it apart from the -2 no-match value.
                            selectedEntity[0] = -1;
                            selectedEntity[1] = -1;
                        }

                        // Entity
                        if (OPCInterface.listTags[i].indexEntity >= 0)
                        {
                            // The entity's type is looked up through the tag's indices. Only
                            // Camera, Output and TriggerEvent entities store their indices, so
                            // selecting an Input, Microphone or Speaker leaves the -2 values in
                            // place.
                            switch (OPCInterface.listGateway[OPCInterface.listTags[i].indexGateway].listEntity[OPCInterface.listTags[i].indexEntity].intType)
                            {
                                // The three handled cases store identical pairs. For example, a
                                // Camera tag with indexGateway 1 and indexEntity 4 sets
                                // selectedEntity to {1, 4}.
                                case enumEntityValueType.Camera:
                                    selectedEntity[0] = OPCInterface.listTags[i].indexGateway;
                                    selectedEntity[1] = OPCInterface.listTags[i].indexEntity;
                                    break;
                                case enumEntityValueType.Output:
                                    selectedEntity[0] = OPCInterface.listTags[i].indexGateway;
                                    selectedEntity[1] = OPCInterface.listTags[i].indexEntity;
                                    break;
                                case enumEntityValueType.TriggerEvent:
                                    selectedEntity[0] = OPCInterface.listTags[i].indexGateway;
                                    selectedEntity[1] = OPCInterface.listTags[i].indexEntity;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        #endregion EVENTS


    }
}
