/*
 * Rebuilds the form's tree view from the OPC interface's settings, gateways and entities, running
 * on the UI thread by re-invoking itself through a delegate when it is called from another thread.
 * A single running index walks the shared listTags collection in a fixed order, so each tag slot
 * lines up with one displayed value: three settings slots, eight slots per gateway, then thirteen
 * slots per entity. For each shown value the method creates a child node, stores it on the
 * matching tag entry and marks the entry as used, and as exported or not. Slots that do not apply
 * to an entity's type are still consumed, but they are only flagged as unused. Any exception ends
 * the build and is logged rather than rethrown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VideoOS.Platform;
using Microsoft.Win32;

namespace OPC_Milestone
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Parameterless delegate with the same shape as OPC_TreeView_Maker, so the method can pass
        /// itself to Control.Invoke when it has to move onto the thread that owns the tree view.
        /// </summary>
        private delegate void DelegateOPC_TreeViewMaker();
        #region OPC FUNCTIONS

        #region GUI_OPC_TreeViewMaker

        //Tree View Maker
        private void OPC_TreeView_Maker()
        {
            // Windows Forms controls may only be touched from the thread that created them, so
            // this check decides whether the body can run here or has to be marshalled over.
            if (this.GUI_treeView.InvokeRequired == true)
            {
                // Invoke blocks until the UI thread has run the method again; there InvokeRequired
                // is false and the else branch does the real work. The return stops the calling
                // thread from building the tree a second time.
                this.GUI_treeView.Invoke(new DelegateOPC_TreeViewMaker(OPC_TreeView_Maker));
                return;
            }
            else
            {
                try
                {
                    // Clearing first means each call replaces the whole tree instead of appending
                    // duplicate branches; nodes from the previous build are detached from the
                    // view.
                    this.GUI_treeView.Nodes.Clear();
                    // The image list is assigned before any ImageIndex is set, so every index used
                    // below refers to GUI_imageList_Tree_Icons.
                    this.GUI_treeView.ImageList = this.GUI_imageList_Tree_Icons;

                    TreeNode tnParent, tnGateway, tnEntity;

                    // i is the position in OPCInterface.listTags. It advances exactly once per
                    // slot, in both branches of every type test, so the slot layout depends only
                    // on the gateway and entity counts and never on entity types. If listTags
                    // holds fewer entries than the layout needs, the indexer throws, the catch
                    // below logs the error and the tree stays partially built.
                    int i = 0;

                    #region System configuration structure 

                    // The SETTINGS root owns slots 0 to 2; their texts are formatted once here, so
                    // the display shows the values as they were when the tree was built.
                    tnParent = new TreeNode();
                    tnParent.Text = "SETTINGS";
                    this.GUI_treeView.Nodes.Add(tnParent);
                    tnParent.ImageIndex = Config._ICON_SETTINGS;

                    // Each value node is created fresh and kept on its tag entry through treeNode
                    // before it is attached, so the tag and the visible node refer to the same
                    // object.
                    this.OPCInterface.listTags[i].treeNode = new TreeNode();
                    // Node texts follow the pattern label, then the current value in angle
                    // brackets; for example, a reconnection frequency of 5000 gives
                    // "ReconnectionFrequency_ms <5000>".
                    this.OPCInterface.listTags[i].treeNode.Text = "ReconnectionFrequency_ms <" + this.OPCInterface.objSettings.intReconnectionFrequency.ToString() + ">";
                    this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_WRITE;
                    // Both flags are written for every slot the method passes, whether it is shown
                    // or skipped, so after a build they describe the current configuration.
                    this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                    this.OPCInterface.listTags[i].isTagExported = true;
                    tnParent.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                    i++;

                    this.OPCInterface.listTags[i].treeNode = new TreeNode();
                    this.OPCInterface.listTags[i].treeNode.Text = "System_status_update_ms <" + this.OPCInterface.objSettings.intStatusUpdate_ms.ToString() + ">";
                    this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_WRITE;                   
                    this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                    this.OPCInterface.listTags[i].isTagExported = true;
                    tnParent.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                    i++;

                    this.OPCInterface.listTags[i].treeNode = new TreeNode();
                    this.OPCInterface.listTags[i].treeNode.Text = "Date_XML_Upload <" + this.OPCInterface.dateXMLUploaded.ToString() + ">";
                    this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                    this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                    this.OPCInterface.listTags[i].isTagExported = true;
                    tnParent.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                    i++;

                    #endregion

                    // The gateway count is read once before the loop. Each gateway adds a root
                    // node plus eight slots, then thirteen slots per entity; with one gateway of
                    // two entities, the gateway tags take slots 3 to 10, the first entity 11 to 23
                    // and the second 24 to 36, so a second gateway would start at slot 37.
                    int intCountGateway = this.OPCInterface.listGateway.Count;

                    for (int j = 0; j < intCountGateway; j++)
                    {
                        #region Gateway structure

                        tnGateway = new TreeNode();
                        // Gateway roots are numbered by list position starting at 1, not by intID,
                        // so the third gateway in the list shows as GATEWAY3 whatever its ID.
                        tnGateway.Text = "GATEWAY" + (j + 1).ToString();
                        this.GUI_treeView.Nodes.Add(tnGateway);
                        // Only the Disconnected state gets image index 4; any other connection
                        // state gets 5. Both are literal indexes into GUI_imageList_Tree_Icons
                        // rather than Config constants.
                        if (this.OPCInterface.listGateway[j].intConnectionState == enumGatewayValueConnection.Disconnected)
                        {                            
                            tnGateway.ImageIndex = 4;
                        }
                        else
                        {
                            tnGateway.ImageIndex = 5;
                        }

                        // All eight gateway slots are flagged as used and exported, in the fixed
                        // order Configured, ID, Description, IP, User, Connection, LastUpdate,
                        // AlignmentState.
                        this.OPCInterface.listTags[i].treeNode = new TreeNode();
                        this.OPCInterface.listTags[i].treeNode.Text = "Configured <" + this.OPCInterface.listGateway[j].IsConfiguredFromXML.ToString() + ">";
                        this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                        this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                        this.OPCInterface.listTags[i].isTagExported = true;
                        tnGateway.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                        i++;

                        this.OPCInterface.listTags[i].treeNode = new TreeNode();
                        this.OPCInterface.listTags[i].treeNode.Text = "ID <" + (this.OPCInterface.listGateway[j].intID).ToString() + ">";
                        this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                        this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                        this.OPCInterface.listTags[i].isTagExported = true;
                        tnGateway.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                        i++;

                        this.OPCInterface.listTags[i].treeNode = new TreeNode();
                        // String concatenation treats a null strDescription as empty, which gives
                        // "Description <>" instead of throwing; the same holds for the IP and User
                        // texts.
                        this.OPCInterface.listTags[i].treeNode.Text = "Description <" + this.OPCInterface.listGateway[j].strDescription + ">";
                        this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                        this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                        this.OPCInterface.listTags[i].isTagExported = true;
                        tnGateway.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                        i++;

                        this.OPCInterface.listTags[i].treeNode = new TreeNode();
                        this.OPCInterface.listTags[i].treeNode.Text = "IP <" + this.OPCInterface.listGateway[j].strIP + ">";
                        this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                        this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                        this.OPCInterface.listTags[i].isTagExported = true;
                        tnGateway.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                        i++;

                        this.OPCInterface.listTags[i].treeNode = new TreeNode();
                        this.OPCInterface.listTags[i].treeNode.Text = "User <" + this.OPCInterface.listGateway[j].strUserName + ">";
                        this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                        this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                        this.OPCInterface.listTags[i].isTagExported = true;
                        tnGateway.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                        i++;

                        this.OPCInterface.listTags[i].treeNode = new TreeNode();
                        // Enum values are shown twice: Convert.ToInt16 gives the underlying number
                        // and ToString gives the member name, so the text reads like "Connection
                        // <N Name>". An underlying value outside the Int16 range would throw
                        // OverflowException and end the build through the catch.
                        this.OPCInterface.listTags[i].treeNode.Text = "Connection <" + Convert.ToInt16(this.OPCInterface.listGateway[j].intConnectionState).ToString() + " " + this.OPCInterface.listGateway[j].intConnectionState.ToString() + ">";
                        this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                        this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                        this.OPCInterface.listTags[i].isTagExported = true;
                        tnGateway.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                        i++;

                        this.OPCInterface.listTags[i].treeNode = new TreeNode();
                        this.OPCInterface.listTags[i].treeNode.Text = "LastUpdate <" + this.OPCInterface.listGateway[j].dateLastUpdate.ToString() + ">";
                        this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                        this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                        this.OPCInterface.listTags[i].isTagExported = true;
                        tnGateway.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                        i++;

                        this.OPCInterface.listTags[i].treeNode = new TreeNode();
                        this.OPCInterface.listTags[i].treeNode.Text = "AlignmentState <" + this.OPCInterface.listGateway[j].eAlignmentState.ToString() + ">";
                        this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                        this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                        this.OPCInterface.listTags[i].isTagExported = true;
                        tnGateway.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                        i++;

                        #endregion

                        #region Entity structure
                        {
                            // Entity nodes hang directly under the gateway node, after its eight
                            // value nodes, and each entity opens a new thirteen-slot block in
                            // listTags.
                            int intCountEntity = this.OPCInterface.listGateway[j].listEntity.Count;
                            for (int k = 0; k < intCountEntity; k++)
                            {
                                tnEntity = new TreeNode();

                                // intID supplies the label suffix for every listed type; only the
                                // final fallback switches to the list position.
                                string strName = this.OPCInterface.listGateway[j].listEntity[k].intID.ToString();

                                // The chain picks a label prefix from intType, so a camera with ID
                                // 7 appears as CAMERA7; any type not listed here falls through to
                                // the final else.
                                if (this.OPCInterface.listGateway[j].listEntity[k].intType == enumEntityValueType.Camera)
                                {
                                    tnEntity.Text = "CAMERA" + strName;
                                }
                                else if (this.OPCInterface.listGateway[j].listEntity[k].intType == enumEntityValueType.Input)
                                {
                                    tnEntity.Text = "INPUT" + strName;
                                }
                                else if (this.OPCInterface.listGateway[j].listEntity[k].intType == enumEntityValueType.Microphone)
                                {
                                    tnEntity.Text = "MICROPHONE" + strName;
                                }
                                else if (this.OPCInterface.listGateway[j].listEntity[k].intType == enumEntityValueType.Output)
                                {
                                    tnEntity.Text = "OUTPUT" + strName;
                                }
                                else if (this.OPCInterface.listGateway[j].listEntity[k].intType == enumEntityValueType.Screen)
                                {
                                    tnEntity.Text = "SCREEN" + strName;
                                }
                                else if (this.OPCInterface.listGateway[j].listEntity[k].intType == enumEntityValueType.Server)
                                {
                                    tnEntity.Text = "SERVER" + strName;
                                }
                                else if (this.OPCInterface.listGateway[j].listEntity[k].intType == enumEntityValueType.Speaker)
                                {
                                    tnEntity.Text = "SPEAKER" + strName;
                                }
                                else if (this.OPCInterface.listGateway[j].listEntity[k].intType == enumEntityValueType.TriggerEvent)
                                {
                                    tnEntity.Text = "TRIGGER_EVENT" + strName;
                                }
                                else
                                {
                                    // Unlisted types get a 1-based position label, so the second
                                    // entity in the gateway's list shows as ENTITY2 even when its
                                    // ID is different.
                                    tnEntity.Text = "ENTITY" + (k + 1).ToString();
                                }

                                // Every entity node uses the _ICON_NO_DEVICE image, whatever its
                                // type or connection state.
                                tnGateway.Nodes.Add(tnEntity);
                                tnEntity.ImageIndex = Config._ICON_NO_DEVICE;                                                               

                                // Slots 1 to 3 of the block (Name, RecordingServer and Type) are
                                // filled for every entity and marked as used but not exported.
                                this.OPCInterface.listTags[i].treeNode = new TreeNode();
                                this.OPCInterface.listTags[i].treeNode.Text = "Name <" + this.OPCInterface.listGateway[j].listEntity[k].strName + ">";
                                this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                                this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                                this.OPCInterface.listTags[i].isTagExported = false;
                                tnEntity.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                                i++;

                                this.OPCInterface.listTags[i].treeNode = new TreeNode();
                                this.OPCInterface.listTags[i].treeNode.Text = "RecordingServer <" + this.OPCInterface.listGateway[j].listEntity[k].strRecordingServer + ">";
                                this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                                this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                                this.OPCInterface.listTags[i].isTagExported = false;
                                tnEntity.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                                i++;

                                this.OPCInterface.listTags[i].treeNode = new TreeNode();
                                // The Type text repeats intType as number and name; it is the same
                                // value that chose the label prefix above.
                                this.OPCInterface.listTags[i].treeNode.Text = "Type <" + Convert.ToInt16(this.OPCInterface.listGateway[j].listEntity[k].intType).ToString() + " " + this.OPCInterface.listGateway[j].listEntity[k].intType.ToString() + ">";
                                this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                                this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                                this.OPCInterface.listTags[i].isTagExported = false;
                                tnEntity.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                                i++;
                                
                                // Slot 4 holds a SignalState node only for Input and Output
                                // entities, and it is exported.
                                if (this.OPCInterface.listGateway[j].listEntity[k].intType == enumEntityValueType.Input || this.OPCInterface.listGateway[j].listEntity[k].intType == enumEntityValueType.Output)
                                {
                                    this.OPCInterface.listTags[i].treeNode = new TreeNode();
                                    this.OPCInterface.listTags[i].treeNode.Text = "SignalState <" + Convert.ToInt16(this.OPCInterface.listGateway[j].listEntity[k].intSignalState).ToString() + " " + this.OPCInterface.listGateway[j].listEntity[k].intSignalState.ToString() + ">";
                                    this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                                    this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                                    this.OPCInterface.listTags[i].isTagExported = true;
                                    tnEntity.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                                    i++;
                                }
                                else
                                {
                                    // For a slot that does not apply, the flags are cleared and i
                                    // still advances, but no node is created or added, so treeNode
                                    // is not set here. Keeping this skip is what holds the
                                    // following slots at their fixed offsets.
                                    this.OPCInterface.listTags[i].isTagUsedFromEntity = false;
                                    this.OPCInterface.listTags[i].isTagExported = false;
                                    i++;
                                }

                                // Slot 5 holds EventState, which exists only for TriggerEvent
                                // entities.
                                if (this.OPCInterface.listGateway[j].listEntity[k].intType == enumEntityValueType.TriggerEvent)
                                {
                                    this.OPCInterface.listTags[i].treeNode = new TreeNode();
                                    this.OPCInterface.listTags[i].treeNode.Text = "EventState <" + Convert.ToInt16(this.OPCInterface.listGateway[j].listEntity[k].intTriggerEventState).ToString() + " " + this.OPCInterface.listGateway[j].listEntity[k].intTriggerEventState.ToString() + ">";
                                    this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                                    this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                                    this.OPCInterface.listTags[i].isTagExported = true;
                                    tnEntity.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                                    i++;
                                }
                                else
                                {
                                    this.OPCInterface.listTags[i].isTagUsedFromEntity = false;
                                    this.OPCInterface.listTags[i].isTagExported = false;
                                    i++;
                                }

                                // Slot 6 is the inverse case: every entity except TriggerEvent
                                // gets an Enable node, and a trigger event leaves the slot unused.
                                if (this.OPCInterface.listGateway[j].listEntity[k].intType == enumEntityValueType.TriggerEvent)
                                {
                                    this.OPCInterface.listTags[i].isTagUsedFromEntity = false;
                                    this.OPCInterface.listTags[i].isTagExported = false;
                                    i++;
                                }
                                else
                                {
                                    this.OPCInterface.listTags[i].treeNode = new TreeNode();
                                    this.OPCInterface.listTags[i].treeNode.Text = "Enable <" + Convert.ToInt16(this.OPCInterface.listGateway[j].listEntity[k].intEnable).ToString() + " " + this.OPCInterface.listGateway[j].listEntity[k].intEnable.ToString() + ">";
                                    this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                                    this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                                    this.OPCInterface.listTags[i].isTagExported = true;
                                    tnEntity.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                                    i++;
                                }

                                // Slot 7, Connection, is present and exported for every entity
                                // type.
                                this.OPCInterface.listTags[i].treeNode = new TreeNode();
                                this.OPCInterface.listTags[i].treeNode.Text = "Connection <" + Convert.ToInt16(this.OPCInterface.listGateway[j].listEntity[k].intConnected).ToString() + " " + this.OPCInterface.listGateway[j].listEntity[k].intConnected.ToString() + ">";
                                this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                                this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                                this.OPCInterface.listTags[i].isTagExported = true;
                                tnEntity.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                                i++;                                

                                // Slots 8 to 11 are only for cameras: RecordingState, MotionState,
                                // PTZManualSessionState and EventActivation, in that order, all
                                // exported.
                                if (this.OPCInterface.listGateway[j].listEntity[k].intType == enumEntityValueType.Camera)
                                {
                                    this.OPCInterface.listTags[i].treeNode = new TreeNode();
                                    this.OPCInterface.listTags[i].treeNode.Text = "RecordingState <" + Convert.ToInt16(this.OPCInterface.listGateway[j].listEntity[k].intRecordingStarted).ToString() + " " + this.OPCInterface.listGateway[j].listEntity[k].intRecordingStarted.ToString() + ">";
                                    this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                                    this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                                    this.OPCInterface.listTags[i].isTagExported = true;
                                    tnEntity.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                                    i++;

                                    this.OPCInterface.listTags[i].treeNode = new TreeNode();
                                    this.OPCInterface.listTags[i].treeNode.Text = "MotionState <" + Convert.ToInt16(this.OPCInterface.listGateway[j].listEntity[k].intMotionStarted).ToString() + " " + this.OPCInterface.listGateway[j].listEntity[k].intMotionStarted.ToString() + ">";
                                    this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                                    this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                                    this.OPCInterface.listTags[i].isTagExported = true;
                                    tnEntity.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                                    i++;

                                    this.OPCInterface.listTags[i].treeNode = new TreeNode();
                                    this.OPCInterface.listTags[i].treeNode.Text = "PTZManualSessionState <" + Convert.ToInt16(this.OPCInterface.listGateway[j].listEntity[k].intPTZManualSessionStarted).ToString() + " " + this.OPCInterface.listGateway[j].listEntity[k].intPTZManualSessionStarted.ToString() + ">";
                                    this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                                    this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                                    this.OPCInterface.listTags[i].isTagExported = true;
                                    tnEntity.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                                    i++;

                                    this.OPCInterface.listTags[i].treeNode = new TreeNode();
                                    this.OPCInterface.listTags[i].treeNode.Text = "EventActivation <" + Convert.ToInt16(this.OPCInterface.listGateway[j].listEntity[k].intCameraEventActivation).ToString() + " " + this.OPCInterface.listGateway[j].listEntity[k].intCameraEventActivation.ToString() + ">";
                                    this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                                    this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                                    this.OPCInterface.listTags[i].isTagExported = true;
                                    tnEntity.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                                    i++;
                                }
                                else
                                {
                                    // Non-camera entities skip the four camera slots one at a
                                    // time, so the counter ends at the same offset as it does
                                    // after the camera branch.
                                    this.OPCInterface.listTags[i].isTagUsedFromEntity = false;
                                    this.OPCInterface.listTags[i].isTagExported = false;
                                    i++;

                                    this.OPCInterface.listTags[i].isTagUsedFromEntity = false;
                                    this.OPCInterface.listTags[i].isTagExported = false;
                                    i++;

                                    this.OPCInterface.listTags[i].isTagUsedFromEntity = false;
                                    this.OPCInterface.listTags[i].isTagExported = false;
                                    i++;

                                    this.OPCInterface.listTags[i].isTagUsedFromEntity = false;
                                    this.OPCInterface.listTags[i].isTagExported = false;
                                    i++;
                                }

                                // Slot 12, State, is shown for every entity but flagged as not
                                // exported, like slots 1 to 3.
                                this.OPCInterface.listTags[i].treeNode = new TreeNode();
                                this.OPCInterface.listTags[i].treeNode.Text = "State <" + Convert.ToInt16(this.OPCInterface.listGateway[j].listEntity[k].intState).ToString() + " " + this.OPCInterface.listGateway[j].listEntity[k].intState.ToString() + ">";
                                this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_TAG;
                                this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                                this.OPCInterface.listTags[i].isTagExported = false;
                                tnEntity.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                                i++;

                                // Slot 13, Command, applies to cameras and outputs; it uses the
                                // write icon, like the two settings intervals, and is not
                                // exported.
                                if (this.OPCInterface.listGateway[j].listEntity[k].intType == enumEntityValueType.Camera || this.OPCInterface.listGateway[j].listEntity[k].intType == enumEntityValueType.Output)
                                {
                                    this.OPCInterface.listTags[i].treeNode = new TreeNode();
                                    this.OPCInterface.listTags[i].treeNode.Text = "Command <" + Convert.ToInt16(this.OPCInterface.listGateway[j].listEntity[k].intCommand).ToString() + " " + this.OPCInterface.listGateway[j].listEntity[k].intCommand.ToString() + ">";
                                    this.OPCInterface.listTags[i].treeNode.ImageIndex = Config._ICON_WRITE;
                                    this.OPCInterface.listTags[i].isTagUsedFromEntity = true;
                                    this.OPCInterface.listTags[i].isTagExported = false;
                                    tnEntity.Nodes.Add(this.OPCInterface.listTags[i].treeNode);
                                    i++;
                                }
                                else
                                {
                                    // Other entity types leave the Command slot unused, which
                                    // completes the thirteen-slot block before the next entity.
                                    this.OPCInterface.listTags[i].isTagUsedFromEntity = false;
                                    this.OPCInterface.listTags[i].isTagExported = false;
                                    i++;
                                }
                            }
                        }
                        # endregion
                    }
                    // Reached only when every slot index was in range and no conversion threw.
                    OPC_LOG(enumImageLOG.Info, "OPC Server", "OPC GUI - Tree View created successfully");
                }
                catch (Exception E)
                {
                    // The full exception text, including the stack trace, goes to the log. The
                    // tree is not cleared again, so nodes added before the failure stay visible.
                    OPC_LOG(enumImageLOG.Error, "OPC Server", string.Format("OPC GUI - Tree View no created: {0}", E.ToString()));
                }
            }
        }
        #endregion 
     
        #endregion

    }
}
