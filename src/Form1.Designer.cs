namespace OPC_Milestone
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>          
    /// Form for the configuration of Milestone System from OPCClient
    /// </summary> 
    public partial class Form1
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {           
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.GUI_menuStrip = new System.Windows.Forms.MenuStrip();
            this.GUI_fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_serverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_registerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_unRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.GUI_startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.changeConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportOPCTAGsConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_updateConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_exportConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataReloadMilestoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listEntityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_SystemConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_informationAboutOPCMilestoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_Timer_GUI = new System.Windows.Forms.Timer(this.components);
            this.GUI_notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.GUI_contextMenuStrip_NotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.GUI_OPCServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.GUI_startServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_stopServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemChangeConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_configurationSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_OPCServerInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.OPC_closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_imageList_Tree_Icons = new System.Windows.Forms.ImageList(this.components);
            this.GUI_toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.GUI_imageList_LOG = new System.Windows.Forms.ImageList(this.components);
            this.GUI_openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.GUI_statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.GUI_toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.GUI_toolStripStatus_NumberClientsConnected = new System.Windows.Forms.ToolStripStatusLabel();
            this.GUI_toolStripStatus_Data_Hour = new System.Windows.Forms.ToolStripStatusLabel();
            this.GUI_toolStripStatusLabelTagUsed = new System.Windows.Forms.ToolStripStatusLabel();
            this.GUI_panel_StatusPath = new System.Windows.Forms.Panel();
            this.GUI_pictureBoxRefresh_LoadXML = new System.Windows.Forms.PictureBox();
            this.GUI_label_StatusPathConfiguration = new System.Windows.Forms.Label();
            this.GUI_label_PathConfiguration = new System.Windows.Forms.Label();
            this.GUI_treeView = new System.Windows.Forms.TreeView();
            this.GUI_contextMenuStrip_Item = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.startRecordingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopRecordingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outputActivateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outputDeactivateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemNoConnectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activateTriggerEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_panel_OPC_tool = new System.Windows.Forms.Panel();
            this.GUI_Button_StatusUpdate = new System.Windows.Forms.Button();
            this.GUI_Button_Pause = new System.Windows.Forms.Button();
            this.GUI_label1 = new System.Windows.Forms.Label();
            this.GUI_Button_Start = new System.Windows.Forms.Button();
            this.GUI_dataGridViewStatistics = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GUI_panel = new System.Windows.Forms.Panel();
            this.GUI_comboBox_Detail_LOG = new System.Windows.Forms.ComboBox();
            this.GUI_label10 = new System.Windows.Forms.Label();
            this.GUI_button_empty_LOG = new System.Windows.Forms.Button();
            this.GUI_dataGridView_LOG = new System.Windows.Forms.DataGridView();
            this.Type = new System.Windows.Forms.DataGridViewImageColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Source = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Event = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GUI_pictureBoxRefresh_TreeView = new System.Windows.Forms.PictureBox();
            this.GUI_Timer_Connection = new System.Windows.Forms.Timer(this.components);
            this.GUI_Timer_Status = new System.Windows.Forms.Timer(this.components);
            this.GUI_saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.GUI_Timer_DEMO_Version = new System.Windows.Forms.Timer(this.components);
            this.timer_TriggerEventReset = new System.Windows.Forms.Timer(this.components);
            this.GUI_Timer_CommandSend = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.saveFileDialog_Export_OPC_TAG = new System.Windows.Forms.SaveFileDialog();
            this.GUI_menuStrip.SuspendLayout();
            this.GUI_contextMenuStrip_NotifyIcon.SuspendLayout();
            this.GUI_statusStrip1.SuspendLayout();
            this.GUI_panel_StatusPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_pictureBoxRefresh_LoadXML)).BeginInit();
            this.GUI_contextMenuStrip_Item.SuspendLayout();
            this.GUI_panel_OPC_tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_dataGridViewStatistics)).BeginInit();
            this.GUI_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_dataGridView_LOG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_pictureBoxRefresh_TreeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();            
            // 
            // GUI_menuStrip
            // 
            this.GUI_menuStrip.BackColor = System.Drawing.Color.Transparent;
            this.GUI_menuStrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GUI_menuStrip.BackgroundImage")));
            this.GUI_menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GUI_fileToolStripMenuItem,
            this.GUI_serverToolStripMenuItem,
            this.GUI_toolStripMenuItem1});
            this.GUI_menuStrip.Location = new System.Drawing.Point(0, 0);
            this.GUI_menuStrip.Name = "GUI_menuStrip";
            this.GUI_menuStrip.Size = new System.Drawing.Size(725, 24);
            this.GUI_menuStrip.TabIndex = 14;
            this.GUI_menuStrip.Text = "menuStrip1";
            // 
            // GUI_fileToolStripMenuItem
            // 
            this.GUI_fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GUI_closeToolStripMenuItem});
            this.GUI_fileToolStripMenuItem.ForeColor = System.Drawing.SystemColors.Control;
            this.GUI_fileToolStripMenuItem.Name = "GUI_fileToolStripMenuItem";
            this.GUI_fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.GUI_fileToolStripMenuItem.Text = "File";
            // 
            // GUI_closeToolStripMenuItem
            // 
            this.GUI_closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("GUI_closeToolStripMenuItem.Image")));
            this.GUI_closeToolStripMenuItem.Name = "GUI_closeToolStripMenuItem";
            this.GUI_closeToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.GUI_closeToolStripMenuItem.Text = "Close";
            this.GUI_closeToolStripMenuItem.Click += new System.EventHandler(this.GUI_closeToolStripMenuItem_Click);
            // 
            // GUI_serverToolStripMenuItem
            // 
            this.GUI_serverToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.GUI_serverToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GUI_registerToolStripMenuItem,
            this.GUI_unRegisterToolStripMenuItem,
            this.toolStripMenuItem2,
            this.GUI_startToolStripMenuItem,
            this.GUI_stopToolStripMenuItem,
            this.toolStripMenuItem6,
            this.changeConfigurationToolStripMenuItem,
            this.exportOPCTAGsConfigurationToolStripMenuItem,
            this.GUI_updateConfigurationToolStripMenuItem,
            this.GUI_exportConfigurationToolStripMenuItem,
            this.dataReloadMilestoneToolStripMenuItem,
            this.listEntityToolStripMenuItem});
            this.GUI_serverToolStripMenuItem.ForeColor = System.Drawing.SystemColors.Control;
            this.GUI_serverToolStripMenuItem.Name = "GUI_serverToolStripMenuItem";
            this.GUI_serverToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.GUI_serverToolStripMenuItem.Text = "Server";
            // 
            // GUI_registerToolStripMenuItem
            // 
            this.GUI_registerToolStripMenuItem.Name = "GUI_registerToolStripMenuItem";
            this.GUI_registerToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.GUI_registerToolStripMenuItem.Text = "Register";
            this.GUI_registerToolStripMenuItem.Click += new System.EventHandler(this.GUI_registerToolStripMenuItem_Click);
            // 
            // GUI_unRegisterToolStripMenuItem
            // 
            this.GUI_unRegisterToolStripMenuItem.Name = "GUI_unRegisterToolStripMenuItem";
            this.GUI_unRegisterToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.GUI_unRegisterToolStripMenuItem.Text = "UnRegister";
            this.GUI_unRegisterToolStripMenuItem.Click += new System.EventHandler(this.GUI_unRegisterToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(239, 6);
            // 
            // GUI_startToolStripMenuItem
            // 
            this.GUI_startToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("GUI_startToolStripMenuItem.Image")));
            this.GUI_startToolStripMenuItem.Name = "GUI_startToolStripMenuItem";
            this.GUI_startToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.GUI_startToolStripMenuItem.Text = "Start";
            this.GUI_startToolStripMenuItem.Visible = false;
            this.GUI_startToolStripMenuItem.Click += new System.EventHandler(this.GUI_startToolStripMenuItem_Click);
            // 
            // GUI_stopToolStripMenuItem
            // 
            this.GUI_stopToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("GUI_stopToolStripMenuItem.Image")));
            this.GUI_stopToolStripMenuItem.Name = "GUI_stopToolStripMenuItem";
            this.GUI_stopToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.GUI_stopToolStripMenuItem.Text = "Stop";
            this.GUI_stopToolStripMenuItem.Click += new System.EventHandler(this.GUI_stopToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(239, 6);
            // 
            // changeConfigurationToolStripMenuItem
            // 
            this.changeConfigurationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("changeConfigurationToolStripMenuItem.Image")));
            this.changeConfigurationToolStripMenuItem.Name = "changeConfigurationToolStripMenuItem";
            this.changeConfigurationToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.changeConfigurationToolStripMenuItem.Text = "Configuration Parameters";
            this.changeConfigurationToolStripMenuItem.Click += new System.EventHandler(this.changeConfigurationToolStripMenuItem_Click);
            // 
            // exportOPCTAGsConfigurationToolStripMenuItem
            // 
            this.exportOPCTAGsConfigurationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportOPCTAGsConfigurationToolStripMenuItem.Image")));
            this.exportOPCTAGsConfigurationToolStripMenuItem.Name = "exportOPCTAGsConfigurationToolStripMenuItem";
            this.exportOPCTAGsConfigurationToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.exportOPCTAGsConfigurationToolStripMenuItem.Text = "Export OPC TAGs Configuration";
            this.exportOPCTAGsConfigurationToolStripMenuItem.Click += new System.EventHandler(this.exportOPCTAGsConfigurationToolStripMenuItem_Click);
            // 
            // GUI_updateConfigurationToolStripMenuItem
            // 
            this.GUI_updateConfigurationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("GUI_updateConfigurationToolStripMenuItem.Image")));
            this.GUI_updateConfigurationToolStripMenuItem.Name = "GUI_updateConfigurationToolStripMenuItem";
            this.GUI_updateConfigurationToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.GUI_updateConfigurationToolStripMenuItem.Text = "Update Configuration";
            this.GUI_updateConfigurationToolStripMenuItem.Visible = false;
            this.GUI_updateConfigurationToolStripMenuItem.Click += new System.EventHandler(this.GUI_updateConfigurationToolStripMenuItem_Click);
            // 
            // GUI_exportConfigurationToolStripMenuItem
            // 
            this.GUI_exportConfigurationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("GUI_exportConfigurationToolStripMenuItem.Image")));
            this.GUI_exportConfigurationToolStripMenuItem.Name = "GUI_exportConfigurationToolStripMenuItem";
            this.GUI_exportConfigurationToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.GUI_exportConfigurationToolStripMenuItem.Text = "Export Configuration";
            this.GUI_exportConfigurationToolStripMenuItem.Visible = false;
            this.GUI_exportConfigurationToolStripMenuItem.Click += new System.EventHandler(this.GUI_exportConfigurationToolStripMenuItem_Click);
            // 
            // dataReloadMilestoneToolStripMenuItem
            // 
            this.dataReloadMilestoneToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dataReloadMilestoneToolStripMenuItem.Image")));
            this.dataReloadMilestoneToolStripMenuItem.Name = "dataReloadMilestoneToolStripMenuItem";
            this.dataReloadMilestoneToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.dataReloadMilestoneToolStripMenuItem.Text = "Milestone Alignment";
            this.dataReloadMilestoneToolStripMenuItem.Click += new System.EventHandler(this.dataReloadMilestoneToolStripMenuItem_Click);
            // 
            // listEntityToolStripMenuItem
            // 
            this.listEntityToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("listEntityToolStripMenuItem.Image")));
            this.listEntityToolStripMenuItem.Name = "listEntityToolStripMenuItem";
            this.listEntityToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.listEntityToolStripMenuItem.Text = "List Entity";
            this.listEntityToolStripMenuItem.Click += new System.EventHandler(this.listEntityToolStripMenuItem_Click);
            // 
            // GUI_toolStripMenuItem1
            // 
            this.GUI_toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GUI_SystemConfigurationToolStripMenuItem,
            this.GUI_informationAboutOPCMilestoneToolStripMenuItem});
            this.GUI_toolStripMenuItem1.ForeColor = System.Drawing.SystemColors.Control;
            this.GUI_toolStripMenuItem1.Name = "GUI_toolStripMenuItem1";
            this.GUI_toolStripMenuItem1.Size = new System.Drawing.Size(24, 20);
            this.GUI_toolStripMenuItem1.Text = "?";
            // 
            // GUI_SystemConfigurationToolStripMenuItem
            // 
            this.GUI_SystemConfigurationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("GUI_SystemConfigurationToolStripMenuItem.Image")));
            this.GUI_SystemConfigurationToolStripMenuItem.Name = "GUI_SystemConfigurationToolStripMenuItem";
            this.GUI_SystemConfigurationToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.GUI_SystemConfigurationToolStripMenuItem.Text = "System Information";
            this.GUI_SystemConfigurationToolStripMenuItem.Click += new System.EventHandler(this.GUI_SystemConfigurationToolStripMenuItem_Click);
            // 
            // GUI_informationAboutOPCMilestoneToolStripMenuItem
            // 
            this.GUI_informationAboutOPCMilestoneToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("GUI_informationAboutOPCMilestoneToolStripMenuItem.Image")));
            this.GUI_informationAboutOPCMilestoneToolStripMenuItem.Name = "GUI_informationAboutOPCMilestoneToolStripMenuItem";
            this.GUI_informationAboutOPCMilestoneToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.GUI_informationAboutOPCMilestoneToolStripMenuItem.Text = "Information about OPC-Milestone";
            this.GUI_informationAboutOPCMilestoneToolStripMenuItem.Click += new System.EventHandler(this.GUI_informationAboutOPCMilestoneToolStripMenuItem_Click);
            // 
            //GUI_Timer_GUI
            // 
            this.GUI_Timer_GUI.Tick += new System.EventHandler(this.GUI_Timer_Tick);
            // 
            // GUI_notifyIcon
            // 
            this.GUI_notifyIcon.ContextMenuStrip = this.GUI_contextMenuStrip_NotifyIcon;
            this.GUI_notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("GUI_notifyIcon.Icon")));
            this.GUI_notifyIcon.Text = "OPC-Milestone";
            this.GUI_notifyIcon.Visible = true;
            this.GUI_notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GUI_notifyIcon_MouseDoubleClick);
            // 
            // GUI_contextMenuStrip_NotifyIcon
            // 
            this.GUI_contextMenuStrip_NotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GUI_OPCServerToolStripMenuItem,
            this.toolStripMenuItem1,
            this.GUI_startServerToolStripMenuItem,
            this.GUI_stopServerToolStripMenuItem,
            this.toolStripMenuItem3,
            this.toolStripMenuItemChangeConfiguration,
            this.GUI_configurationSystemToolStripMenuItem,
            this.GUI_OPCServerInfoToolStripMenuItem,
            this.toolStripMenuItem4,
            this.OPC_closeToolStripMenuItem});
            this.GUI_contextMenuStrip_NotifyIcon.Name = "GUI_contextMenuStrip_NotifyIcon";
            this.GUI_contextMenuStrip_NotifyIcon.Size = new System.Drawing.Size(248, 190);
            // 
            // GUI_OPCServerToolStripMenuItem
            // 
            this.GUI_OPCServerToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.GUI_OPCServerToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.GUI_OPCServerToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GUI_OPCServerToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GUI_OPCServerToolStripMenuItem.Name = "GUI_OPCServerToolStripMenuItem";
            this.GUI_OPCServerToolStripMenuItem.Size = new System.Drawing.Size(247, 24);
            this.GUI_OPCServerToolStripMenuItem.Text = "OPC Server";
            this.GUI_OPCServerToolStripMenuItem.Click += new System.EventHandler(this.GUI_OPCServerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(244, 6);
            // 
            // GUI_startServerToolStripMenuItem
            // 
            this.GUI_startServerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("GUI_startServerToolStripMenuItem.Image")));
            this.GUI_startServerToolStripMenuItem.Name = "GUI_startServerToolStripMenuItem";
            this.GUI_startServerToolStripMenuItem.Size = new System.Drawing.Size(247, 24);
            this.GUI_startServerToolStripMenuItem.Text = "Start Server";
            this.GUI_startServerToolStripMenuItem.Visible = false;
            this.GUI_startServerToolStripMenuItem.Click += new System.EventHandler(this.GUI_startServerToolStripMenuItem_Click);
            // 
            // GUI_stopServerToolStripMenuItem
            // 
            this.GUI_stopServerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("GUI_stopServerToolStripMenuItem.Image")));
            this.GUI_stopServerToolStripMenuItem.Name = "GUI_stopServerToolStripMenuItem";
            this.GUI_stopServerToolStripMenuItem.Size = new System.Drawing.Size(247, 24);
            this.GUI_stopServerToolStripMenuItem.Text = "StopServer";
            this.GUI_stopServerToolStripMenuItem.Click += new System.EventHandler(this.GUI_stopServerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(244, 6);
            // 
            // toolStripMenuItemChangeConfiguration
            // 
            this.toolStripMenuItemChangeConfiguration.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemChangeConfiguration.Image")));
            this.toolStripMenuItemChangeConfiguration.Name = "toolStripMenuItemChangeConfiguration";
            this.toolStripMenuItemChangeConfiguration.Size = new System.Drawing.Size(247, 24);
            this.toolStripMenuItemChangeConfiguration.Text = "Configuration Parameters";
            this.toolStripMenuItemChangeConfiguration.Click += new System.EventHandler(this.toolStripMenuItemChangeConfiguration_Click);
            // 
            // GUI_configurationSystemToolStripMenuItem
            // 
            this.GUI_configurationSystemToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("GUI_configurationSystemToolStripMenuItem.Image")));
            this.GUI_configurationSystemToolStripMenuItem.Name = "GUI_configurationSystemToolStripMenuItem";
            this.GUI_configurationSystemToolStripMenuItem.Size = new System.Drawing.Size(247, 24);
            this.GUI_configurationSystemToolStripMenuItem.Text = "System Information";
            this.GUI_configurationSystemToolStripMenuItem.Click += new System.EventHandler(this.GUI_configurationSystemToolStripMenuItem_Click);
            // 
            // GUI_OPCServerInfoToolStripMenuItem
            // 
            this.GUI_OPCServerInfoToolStripMenuItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.GUI_OPCServerInfoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("GUI_OPCServerInfoToolStripMenuItem.Image")));
            this.GUI_OPCServerInfoToolStripMenuItem.Name = "GUI_OPCServerInfoToolStripMenuItem";
            this.GUI_OPCServerInfoToolStripMenuItem.Size = new System.Drawing.Size(247, 24);
            this.GUI_OPCServerInfoToolStripMenuItem.Text = "OPC Server info...";
            this.GUI_OPCServerInfoToolStripMenuItem.Click += new System.EventHandler(this.GUI_OPCServerInfoToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(244, 6);
            // 
            // OPC_closeToolStripMenuItem
            // 
            this.OPC_closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("OPC_closeToolStripMenuItem.Image")));
            this.OPC_closeToolStripMenuItem.Name = "OPC_closeToolStripMenuItem";
            this.OPC_closeToolStripMenuItem.Size = new System.Drawing.Size(247, 24);
            this.OPC_closeToolStripMenuItem.Text = "Close";
            this.OPC_closeToolStripMenuItem.Click += new System.EventHandler(this.OPC_closeToolStripMenuItem_Click);
            // 
            // GUI_imageList_Tree_Icons
            // 
            this.GUI_imageList_Tree_Icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("GUI_imageList_Tree_Icons.ImageStream")));
            this.GUI_imageList_Tree_Icons.TransparentColor = System.Drawing.Color.Transparent;
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(0, "Arrow.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(1, "Tag.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(2, "Write.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(3, "Settings.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(4, "Red.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(5, "Green.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(6, "Camera.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(7, "Microphone.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(8, "Switch.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(9, "Output.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(10, "Speaker.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(11, "Device.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(12, "Event.png");
            // 
            // GUI_imageList_LOG
            // 
            this.GUI_imageList_LOG.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("GUI_imageList_LOG.ImageStream")));
            this.GUI_imageList_LOG.TransparentColor = System.Drawing.Color.Transparent;
            this.GUI_imageList_LOG.Images.SetKeyName(0, "Info.png");
            this.GUI_imageList_LOG.Images.SetKeyName(1, "Event.png");
            this.GUI_imageList_LOG.Images.SetKeyName(2, "Error.png");
            this.GUI_imageList_LOG.Images.SetKeyName(3, "Attention.png");
            this.GUI_imageList_LOG.Images.SetKeyName(4, "folder-open-icon.png");
            this.GUI_imageList_LOG.Images.SetKeyName(5, "Save.ico");
            this.GUI_imageList_LOG.Images.SetKeyName(6, "Write.png");
            // 
            // GUI_openFileDialog1
            // 
            this.GUI_openFileDialog1.Filter = "Configuration File (*.xml)|*.xml";
            // 
            // GUI_statusStrip1
            // 
            this.GUI_statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GUI_toolStripStatusLabel1,
            this.GUI_toolStripStatus_NumberClientsConnected,
            this.GUI_toolStripStatus_Data_Hour,
            this.GUI_toolStripStatusLabelTagUsed});
            this.GUI_statusStrip1.Location = new System.Drawing.Point(0, 428);
            this.GUI_statusStrip1.Name = "GUI_statusStrip1";
            this.GUI_statusStrip1.Size = new System.Drawing.Size(725, 22);
            this.GUI_statusStrip1.TabIndex = 35;
            this.GUI_statusStrip1.Text = "statusStrip1";
            // 
            // GUI_toolStripStatusLabel1
            // 
            this.GUI_toolStripStatusLabel1.Name = "GUI_toolStripStatusLabel1";
            this.GUI_toolStripStatusLabel1.Size = new System.Drawing.Size(46, 17);
            this.GUI_toolStripStatusLabel1.Text = "Clients:";
            // 
            // GUI_toolStripStatus_NumberClientsConnected
            // 
            this.GUI_toolStripStatus_NumberClientsConnected.Name = "GUI_toolStripStatus_NumberClientsConnected";
            this.GUI_toolStripStatus_NumberClientsConnected.Size = new System.Drawing.Size(13, 17);
            this.GUI_toolStripStatus_NumberClientsConnected.Text = "0";
            // 
            // GUI_toolStripStatus_Data_Hour
            // 
            this.GUI_toolStripStatus_Data_Hour.Name = "GUI_toolStripStatus_Data_Hour";
            this.GUI_toolStripStatus_Data_Hour.Size = new System.Drawing.Size(551, 17);
            this.GUI_toolStripStatus_Data_Hour.Spring = true;
            this.GUI_toolStripStatus_Data_Hour.Text = "Data";
            this.GUI_toolStripStatus_Data_Hour.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GUI_toolStripStatusLabelTagUsed
            // 
            this.GUI_toolStripStatusLabelTagUsed.Name = "GUI_toolStripStatusLabelTagUsed";
            this.GUI_toolStripStatusLabelTagUsed.Size = new System.Drawing.Size(100, 17);
            this.GUI_toolStripStatusLabelTagUsed.Text = "Active tags: 0 of 0";
            // 
            // GUI_panel_StatusPath
            // 
            this.GUI_panel_StatusPath.BackColor = System.Drawing.Color.Transparent;
            this.GUI_panel_StatusPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GUI_panel_StatusPath.BackgroundImage")));
            this.GUI_panel_StatusPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.GUI_panel_StatusPath.Controls.Add(this.GUI_pictureBoxRefresh_LoadXML);
            this.GUI_panel_StatusPath.Controls.Add(this.GUI_label_StatusPathConfiguration);
            this.GUI_panel_StatusPath.Controls.Add(this.GUI_label_PathConfiguration);
            this.GUI_panel_StatusPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.GUI_panel_StatusPath.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.GUI_panel_StatusPath.Location = new System.Drawing.Point(0, 0);
            this.GUI_panel_StatusPath.Name = "GUI_panel_StatusPath";
            this.GUI_panel_StatusPath.Size = new System.Drawing.Size(229, 35);
            this.GUI_panel_StatusPath.TabIndex = 37;
            // 
            // GUI_pictureBoxRefresh_LoadXML
            // 
            this.GUI_pictureBoxRefresh_LoadXML.BackColor = System.Drawing.Color.Transparent;
            this.GUI_pictureBoxRefresh_LoadXML.Image = ((System.Drawing.Image)(resources.GetObject("GUI_pictureBoxRefresh_LoadXML.Image")));
            this.GUI_pictureBoxRefresh_LoadXML.Location = new System.Drawing.Point(296, 8);
            this.GUI_pictureBoxRefresh_LoadXML.Name = "GUI_pictureBoxRefresh_LoadXML";
            this.GUI_pictureBoxRefresh_LoadXML.Size = new System.Drawing.Size(16, 16);
            this.GUI_pictureBoxRefresh_LoadXML.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.GUI_pictureBoxRefresh_LoadXML.TabIndex = 39;
            this.GUI_pictureBoxRefresh_LoadXML.TabStop = false;
            this.GUI_pictureBoxRefresh_LoadXML.Visible = false;
            // 
            // GUI_label_StatusPathConfiguration
            // 
            this.GUI_label_StatusPathConfiguration.AutoSize = true;
            this.GUI_label_StatusPathConfiguration.ForeColor = System.Drawing.Color.Chartreuse;
            this.GUI_label_StatusPathConfiguration.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.GUI_label_StatusPathConfiguration.Location = new System.Drawing.Point(3, 8);
            this.GUI_label_StatusPathConfiguration.Name = "GUI_label_StatusPathConfiguration";
            this.GUI_label_StatusPathConfiguration.Size = new System.Drawing.Size(19, 13);
            this.GUI_label_StatusPathConfiguration.TabIndex = 31;
            this.GUI_label_StatusPathConfiguration.Text = "<>";
            // 
            // GUI_label_PathConfiguration
            // 
            this.GUI_label_PathConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.GUI_label_PathConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.GUI_label_PathConfiguration.ForeColor = System.Drawing.SystemColors.Control;
            this.GUI_label_PathConfiguration.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.GUI_label_PathConfiguration.Location = new System.Drawing.Point(45, 10);
            this.GUI_label_PathConfiguration.Name = "GUI_label_PathConfiguration";
            this.GUI_label_PathConfiguration.Size = new System.Drawing.Size(220, 12);
            this.GUI_label_PathConfiguration.TabIndex = 30;
            this.GUI_label_PathConfiguration.Text = "Path Configuration loaded";
            // 
            // GUI_treeView
            // 
            this.GUI_treeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GUI_treeView.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.GUI_treeView.ContextMenuStrip = this.GUI_contextMenuStrip_Item;
            this.GUI_treeView.FullRowSelect = true;
            this.GUI_treeView.Location = new System.Drawing.Point(0, 39);
            this.GUI_treeView.Name = "GUI_treeView";
            this.GUI_treeView.Size = new System.Drawing.Size(230, 361);
            this.GUI_treeView.TabIndex = 36;
            this.GUI_treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.GUI_treeView_AfterExpand);
            this.GUI_treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.GUI_treeView_AfterSelect);
            this.GUI_treeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GUI_treeView_MouseClick);
            // 
            // GUI_contextMenuStrip_Item
            // 
            this.GUI_contextMenuStrip_Item.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startRecordingToolStripMenuItem,
            this.stopRecordingToolStripMenuItem,
            this.outputActivateToolStripMenuItem,
            this.outputDeactivateToolStripMenuItem,
            this.itemNoConnectedToolStripMenuItem,
            this.activateTriggerEventToolStripMenuItem});
            this.GUI_contextMenuStrip_Item.Name = "GUI_contextMenuStrip_Item";
            this.GUI_contextMenuStrip_Item.Size = new System.Drawing.Size(225, 148);
            // 
            // startRecordingToolStripMenuItem
            // 
            this.startRecordingToolStripMenuItem.Name = "startRecordingToolStripMenuItem";
            this.startRecordingToolStripMenuItem.Size = new System.Drawing.Size(224, 24);
            this.startRecordingToolStripMenuItem.Text = "Start Recording";
            this.startRecordingToolStripMenuItem.Visible = false;
            this.startRecordingToolStripMenuItem.Click += new System.EventHandler(this.startRecordingToolStripMenuItem_Click);
            // 
            // stopRecordingToolStripMenuItem
            // 
            this.stopRecordingToolStripMenuItem.Name = "stopRecordingToolStripMenuItem";
            this.stopRecordingToolStripMenuItem.Size = new System.Drawing.Size(224, 24);
            this.stopRecordingToolStripMenuItem.Text = "Stop Recording";
            this.stopRecordingToolStripMenuItem.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.stopRecordingToolStripMenuItem.Visible = false;
            this.stopRecordingToolStripMenuItem.Click += new System.EventHandler(this.stopRecordingToolStripMenuItem_Click);
            // 
            // outputActivateToolStripMenuItem
            // 
            this.outputActivateToolStripMenuItem.Name = "outputActivateToolStripMenuItem";
            this.outputActivateToolStripMenuItem.Size = new System.Drawing.Size(224, 24);
            this.outputActivateToolStripMenuItem.Text = "Output Activate";
            this.outputActivateToolStripMenuItem.Visible = false;
            this.outputActivateToolStripMenuItem.Click += new System.EventHandler(this.outputActivateToolStripMenuItem_Click);
            // 
            // outputDeactivateToolStripMenuItem
            // 
            this.outputDeactivateToolStripMenuItem.Name = "outputDeactivateToolStripMenuItem";
            this.outputDeactivateToolStripMenuItem.Size = new System.Drawing.Size(224, 24);
            this.outputDeactivateToolStripMenuItem.Text = "Output Deactivate";
            this.outputDeactivateToolStripMenuItem.Visible = false;
            this.outputDeactivateToolStripMenuItem.Click += new System.EventHandler(this.outputDeactivateToolStripMenuItem_Click);
            // 
            // itemNoConnectedToolStripMenuItem
            // 
            this.itemNoConnectedToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("itemNoConnectedToolStripMenuItem.Image")));
            this.itemNoConnectedToolStripMenuItem.Name = "itemNoConnectedToolStripMenuItem";
            this.itemNoConnectedToolStripMenuItem.Size = new System.Drawing.Size(224, 24);
            this.itemNoConnectedToolStripMenuItem.Text = "Entity No Connected";
            this.itemNoConnectedToolStripMenuItem.Visible = false;
            // 
            // activateTriggerEventToolStripMenuItem
            // 
            this.activateTriggerEventToolStripMenuItem.Name = "activateTriggerEventToolStripMenuItem";
            this.activateTriggerEventToolStripMenuItem.Size = new System.Drawing.Size(224, 24);
            this.activateTriggerEventToolStripMenuItem.Text = "Activate Trigger Event";
            this.activateTriggerEventToolStripMenuItem.Visible = false;
            this.activateTriggerEventToolStripMenuItem.Click += new System.EventHandler(this.activateTriggerEventToolStripMenuItem_Click);
            // 
            // GUI_panel_OPC_tool
            // 
            this.GUI_panel_OPC_tool.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GUI_panel_OPC_tool.BackColor = System.Drawing.Color.Transparent;
            this.GUI_panel_OPC_tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GUI_panel_OPC_tool.BackgroundImage")));
            this.GUI_panel_OPC_tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.GUI_panel_OPC_tool.Controls.Add(this.GUI_Button_StatusUpdate);
            this.GUI_panel_OPC_tool.Controls.Add(this.GUI_Button_Pause);
            this.GUI_panel_OPC_tool.Controls.Add(this.GUI_label1);
            this.GUI_panel_OPC_tool.Controls.Add(this.GUI_Button_Start);
            this.GUI_panel_OPC_tool.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.GUI_panel_OPC_tool.Location = new System.Drawing.Point(3, -1);
            this.GUI_panel_OPC_tool.Name = "GUI_panel_OPC_tool";
            this.GUI_panel_OPC_tool.Size = new System.Drawing.Size(477, 40);
            this.GUI_panel_OPC_tool.TabIndex = 39;
            // 
            // GUI_Button_StatusUpdate
            // 
            this.GUI_Button_StatusUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GUI_Button_StatusUpdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GUI_Button_StatusUpdate.BackgroundImage")));
            this.GUI_Button_StatusUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.GUI_Button_StatusUpdate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.GUI_Button_StatusUpdate.Location = new System.Drawing.Point(446, 5);
            this.GUI_Button_StatusUpdate.Name = "GUI_Button_StatusUpdate";
            this.GUI_Button_StatusUpdate.Size = new System.Drawing.Size(32, 32);
            this.GUI_Button_StatusUpdate.TabIndex = 24;
            this.GUI_Button_StatusUpdate.UseVisualStyleBackColor = true;
            this.GUI_Button_StatusUpdate.Click += new System.EventHandler(this.GUI_Button_StatusUpdate_Click);
            // 
            // GUI_Button_Pause
            // 
            this.GUI_Button_Pause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GUI_Button_Pause.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GUI_Button_Pause.BackgroundImage")));
            this.GUI_Button_Pause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.GUI_Button_Pause.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.GUI_Button_Pause.Location = new System.Drawing.Point(406, 5);
            this.GUI_Button_Pause.Name = "GUI_Button_Pause";
            this.GUI_Button_Pause.Size = new System.Drawing.Size(32, 32);
            this.GUI_Button_Pause.TabIndex = 1;
            this.GUI_Button_Pause.UseVisualStyleBackColor = true;
            this.GUI_Button_Pause.Click += new System.EventHandler(this.GUI_Button_Pause_Click);
            // 
            // GUI_label1
            // 
            this.GUI_label1.AutoSize = true;
            this.GUI_label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.GUI_label1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.GUI_label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.GUI_label1.Location = new System.Drawing.Point(17, 13);
            this.GUI_label1.Name = "GUI_label1";
            this.GUI_label1.Size = new System.Drawing.Size(110, 16);
            this.GUI_label1.TabIndex = 2;
            this.GUI_label1.Text = "OPC Statistics ";
            // 
            // GUI_Button_Start
            // 
            this.GUI_Button_Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GUI_Button_Start.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GUI_Button_Start.BackgroundImage")));
            this.GUI_Button_Start.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.GUI_Button_Start.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.GUI_Button_Start.Location = new System.Drawing.Point(406, 5);
            this.GUI_Button_Start.Name = "GUI_Button_Start";
            this.GUI_Button_Start.Size = new System.Drawing.Size(32, 32);
            this.GUI_Button_Start.TabIndex = 0;
            this.GUI_Button_Start.UseVisualStyleBackColor = true;
            this.GUI_Button_Start.Visible = false;
            this.GUI_Button_Start.Click += new System.EventHandler(this.GUI_Button_Start_Click);
            // 
            // GUI_dataGridViewStatistics
            // 
            this.GUI_dataGridViewStatistics.AllowUserToAddRows = false;
            this.GUI_dataGridViewStatistics.AllowUserToDeleteRows = false;
            this.GUI_dataGridViewStatistics.AllowUserToResizeColumns = false;
            this.GUI_dataGridViewStatistics.AllowUserToResizeRows = false;
            this.GUI_dataGridViewStatistics.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GUI_dataGridViewStatistics.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GUI_dataGridViewStatistics.BackgroundColor = System.Drawing.SystemColors.Control;
            this.GUI_dataGridViewStatistics.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GUI_dataGridViewStatistics.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.GUI_dataGridViewStatistics.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GUI_dataGridViewStatistics.ColumnHeadersVisible = false;
            this.GUI_dataGridViewStatistics.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GUI_dataGridViewStatistics.DefaultCellStyle = dataGridViewCellStyle2;
            this.GUI_dataGridViewStatistics.Location = new System.Drawing.Point(3, 39);
            this.GUI_dataGridViewStatistics.Name = "GUI_dataGridViewStatistics";
            this.GUI_dataGridViewStatistics.ReadOnly = true;
            this.GUI_dataGridViewStatistics.RowHeadersVisible = false;
            this.GUI_dataGridViewStatistics.RowHeadersWidth = 5;
            this.GUI_dataGridViewStatistics.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.GUI_dataGridViewStatistics.RowTemplate.Height = 21;
            this.GUI_dataGridViewStatistics.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.GUI_dataGridViewStatistics.Size = new System.Drawing.Size(477, 116);
            this.GUI_dataGridViewStatistics.TabIndex = 38;
            // 
            // Column1
            // 
            this.Column1.FillWeight = 206F;
            this.Column1.HeaderText = "Name";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column2
            // 
            this.Column2.FillWeight = 206F;
            this.Column2.HeaderText = "Value";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // GUI_panel
            // 
            this.GUI_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GUI_panel.BackColor = System.Drawing.Color.Transparent;
            this.GUI_panel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GUI_panel.BackgroundImage")));
            this.GUI_panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.GUI_panel.Controls.Add(this.GUI_comboBox_Detail_LOG);
            this.GUI_panel.Controls.Add(this.GUI_label10);
            this.GUI_panel.Controls.Add(this.GUI_button_empty_LOG);
            this.GUI_panel.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.GUI_panel.Location = new System.Drawing.Point(3, 156);
            this.GUI_panel.Name = "GUI_panel";
            this.GUI_panel.Size = new System.Drawing.Size(477, 40);
            this.GUI_panel.TabIndex = 40;
            // 
            // GUI_comboBox_Detail_LOG
            // 
            this.GUI_comboBox_Detail_LOG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GUI_comboBox_Detail_LOG.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.GUI_comboBox_Detail_LOG.DisplayMember = "LOW";
            this.GUI_comboBox_Detail_LOG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GUI_comboBox_Detail_LOG.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.GUI_comboBox_Detail_LOG.ForeColor = System.Drawing.SystemColors.Window;
            this.GUI_comboBox_Detail_LOG.FormattingEnabled = true;
            this.GUI_comboBox_Detail_LOG.Items.AddRange(new object[] {
            "LOW",
            "MEDIUM",
            "HIGH"});
            this.GUI_comboBox_Detail_LOG.Location = new System.Drawing.Point(314, 10);
            this.GUI_comboBox_Detail_LOG.Name = "GUI_comboBox_Detail_LOG";
            this.GUI_comboBox_Detail_LOG.Size = new System.Drawing.Size(121, 21);
            this.GUI_comboBox_Detail_LOG.TabIndex = 31;
            this.GUI_comboBox_Detail_LOG.ValueMember = "LOW";
            this.GUI_comboBox_Detail_LOG.SelectedIndexChanged += new System.EventHandler(this.GUI_comboBox_Detail_LOG_SelectedIndexChanged);
            // 
            // GUI_label10
            // 
            this.GUI_label10.AutoSize = true;
            this.GUI_label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.GUI_label10.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.GUI_label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.GUI_label10.Location = new System.Drawing.Point(15, 12);
            this.GUI_label10.Name = "GUI_label10";
            this.GUI_label10.Size = new System.Drawing.Size(69, 16);
            this.GUI_label10.TabIndex = 29;
            this.GUI_label10.Text = "OPC Log";
            // 
            // GUI_button_empty_LOG
            // 
            this.GUI_button_empty_LOG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GUI_button_empty_LOG.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GUI_button_empty_LOG.BackgroundImage")));
            this.GUI_button_empty_LOG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.GUI_button_empty_LOG.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.GUI_button_empty_LOG.Location = new System.Drawing.Point(442, 4);
            this.GUI_button_empty_LOG.Name = "GUI_button_empty_LOG";
            this.GUI_button_empty_LOG.Size = new System.Drawing.Size(32, 32);
            this.GUI_button_empty_LOG.TabIndex = 28;
            this.GUI_button_empty_LOG.UseVisualStyleBackColor = true;
            this.GUI_button_empty_LOG.Click += new System.EventHandler(this.GUI_button_empty_LOG_Click);
            // 
            // GUI_dataGridView_LOG
            // 
            this.GUI_dataGridView_LOG.AllowUserToAddRows = false;
            this.GUI_dataGridView_LOG.AllowUserToDeleteRows = false;
            this.GUI_dataGridView_LOG.AllowUserToOrderColumns = true;
            this.GUI_dataGridView_LOG.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GUI_dataGridView_LOG.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GUI_dataGridView_LOG.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.GUI_dataGridView_LOG.BackgroundColor = System.Drawing.SystemColors.Window;
            this.GUI_dataGridView_LOG.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GUI_dataGridView_LOG.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.GUI_dataGridView_LOG.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.GUI_dataGridView_LOG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GUI_dataGridView_LOG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Type,
            this.Date,
            this.Time,
            this.Source,
            this.Event});
            this.GUI_dataGridView_LOG.GridColor = System.Drawing.SystemColors.Window;
            this.GUI_dataGridView_LOG.Location = new System.Drawing.Point(2, 193);
            this.GUI_dataGridView_LOG.Name = "GUI_dataGridView_LOG";
            this.GUI_dataGridView_LOG.ReadOnly = true;
            this.GUI_dataGridView_LOG.RowHeadersVisible = false;
            this.GUI_dataGridView_LOG.RowHeadersWidth = 10;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GUI_dataGridView_LOG.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.GUI_dataGridView_LOG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GUI_dataGridView_LOG.Size = new System.Drawing.Size(476, 207);
            this.GUI_dataGridView_LOG.TabIndex = 41;
            // 
            // Type
            // 
            this.Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Type.FillWeight = 65.213F;
            this.Type.Frozen = true;
            this.Type.HeaderText = "";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Width = 16;
            // 
            // Date
            // 
            this.Date.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Date.FillWeight = 99.47188F;
            this.Date.Frozen = true;
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            this.Date.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Date.Width = 70;
            // 
            // Time
            // 
            this.Time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Time.FillWeight = 68.20685F;
            this.Time.Frozen = true;
            this.Time.HeaderText = "Time";
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            this.Time.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Time.Width = 70;
            // 
            // Source
            // 
            this.Source.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Source.FillWeight = 234.5341F;
            this.Source.Frozen = true;
            this.Source.HeaderText = "Source";
            this.Source.Name = "Source";
            this.Source.ReadOnly = true;
            this.Source.Width = 70;
            // 
            // Event
            // 
            this.Event.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Event.FillWeight = 32.57417F;
            this.Event.HeaderText = "Event";
            this.Event.Name = "Event";
            this.Event.ReadOnly = true;
            // 
            // GUI_pictureBoxRefresh_TreeView
            // 
            this.GUI_pictureBoxRefresh_TreeView.BackColor = System.Drawing.Color.White;
            this.GUI_pictureBoxRefresh_TreeView.Image = ((System.Drawing.Image)(resources.GetObject("GUI_pictureBoxRefresh_TreeView.Image")));
            this.GUI_pictureBoxRefresh_TreeView.Location = new System.Drawing.Point(299, 44);
            this.GUI_pictureBoxRefresh_TreeView.Name = "GUI_pictureBoxRefresh_TreeView";
            this.GUI_pictureBoxRefresh_TreeView.Size = new System.Drawing.Size(16, 16);
            this.GUI_pictureBoxRefresh_TreeView.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.GUI_pictureBoxRefresh_TreeView.TabIndex = 42;
            this.GUI_pictureBoxRefresh_TreeView.TabStop = false;
            this.GUI_pictureBoxRefresh_TreeView.Visible = false;
            // 
            // GUI_Timer_Connection
            // 
            this.GUI_Timer_Connection.Tick += new System.EventHandler(this.GUI_Timer_Connection_Tick);
            // 
            // GUI_Timer_Status
            // 
            this.GUI_Timer_Status.Tick += new System.EventHandler(this.GUI_Timer_Status_Tick);
            // 
            // GUI_saveFileDialog1
            // 
            this.GUI_saveFileDialog1.Filter = "Configuration File (*.xml)|*.xml";
            // 
            // GUI_Timer_DEMO_Version
            // 
            this.GUI_Timer_DEMO_Version.Interval = 3600000;
            this.GUI_Timer_DEMO_Version.Tick += new System.EventHandler(this.GUI_Timer_DEMO_Version_Tick);
            // 
            // timer_TriggerEventReset
            // 
            this.timer_TriggerEventReset.Enabled = true;
            this.timer_TriggerEventReset.Interval = 1000;
            this.timer_TriggerEventReset.Tick += new System.EventHandler(this.timer_TriggerEventReset_Tick);
            // 
            // GUI_Timer_CommandSend
            // 
            this.GUI_Timer_CommandSend.Tick += new System.EventHandler(this.timer_CommandSend_Tick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.GUI_panel_StatusPath);
            this.splitContainer1.Panel1.Controls.Add(this.GUI_pictureBoxRefresh_TreeView);
            this.splitContainer1.Panel1.Controls.Add(this.GUI_treeView);
            this.splitContainer1.Panel1MinSize = 200;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.GUI_dataGridView_LOG);
            this.splitContainer1.Panel2.Controls.Add(this.GUI_dataGridViewStatistics);
            this.splitContainer1.Panel2.Controls.Add(this.GUI_panel_OPC_tool);
            this.splitContainer1.Panel2.Controls.Add(this.GUI_panel);
            this.splitContainer1.Panel2MinSize = 300;
            this.splitContainer1.Size = new System.Drawing.Size(725, 404);
            this.splitContainer1.SplitterDistance = 233;
            this.splitContainer1.TabIndex = 43;
            // 
            // saveFileDialog_Export_OPC_TAG
            // 
            this.saveFileDialog_Export_OPC_TAG.FileName = "Export_OPC_TAGs_Milestone_Corporate";
            this.saveFileDialog_Export_OPC_TAG.Filter = "CSV Files (.csv)|*.csv|All Files (*.*)|*.*";            
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 450);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.GUI_statusStrip1);
            this.Controls.Add(this.GUI_menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.GUI_menuStrip;
            this.MinimumSize = new System.Drawing.Size(740, 482);
            this.Name = "Form1";
            this.ShowInTaskbar = false;
            this.Text = "OPC-SERVER Milestone - Corporate";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.GUI_menuStrip.ResumeLayout(false);
            this.GUI_menuStrip.PerformLayout();
            this.GUI_contextMenuStrip_NotifyIcon.ResumeLayout(false);
            this.GUI_statusStrip1.ResumeLayout(false);
            this.GUI_statusStrip1.PerformLayout();
            this.GUI_panel_StatusPath.ResumeLayout(false);
            this.GUI_panel_StatusPath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_pictureBoxRefresh_LoadXML)).EndInit();
            this.GUI_contextMenuStrip_Item.ResumeLayout(false);
            this.GUI_panel_OPC_tool.ResumeLayout(false);
            this.GUI_panel_OPC_tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_dataGridViewStatistics)).EndInit();
            this.GUI_panel.ResumeLayout(false);
            this.GUI_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_dataGridView_LOG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_pictureBoxRefresh_TreeView)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
