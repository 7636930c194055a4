/*
 * Main window of an OPC server that publishes video-system data as OPC tags through the WtOPCsvr
 * library. The constructor builds a per-run log file name, reads the license and turns off the
 * library's 30-minute timer. It also creates the write callback, which queues client writes in
 * listCommand for later processing. Form1_Load loads the XML settings and then starts the OPC
 * side. Menu actions run only while the license state is usable, and every message goes through
 * OPC_LOG, which shows it in a bounded grid and, at Medium or High detail, appends it to the log
 * file. Form1_FormClosing stops timers and threads, then disconnects and uninitialises the OPC
 * library in that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using VideoOS.Platform;
using WtOPCsvr_Library;
using ProductActivation;

namespace OPC_Milestone
{ 
    public partial class Form1 : Form
    {
        #region ID, Variabili, Gestione Connessioni     

        // Licenza
        Guid GUID_S4S_OPC_MILESTONE = new Guid("39433436-4443-4230-2D41-3333332D3435");
        /// <summary>
        /// Starts as none, so isLicencesToUseGUIButtom and OPC_ShowForm refuse every action until
        /// ManagerLicense assigns a usable state.
        /// </summary>
        private LicenseState OPC_LicenseState = LicenseState.none;
        private bool OPC_FirstAccess = true;

        // GUI - [Start] 
        // Variabili globali per Tool
        int cameraCounterTotalForAllGateway = 0;
        int eventCounterTotalForAllGateway = 0;
        /// <summary>
        /// True while the window sits in the tray. Form1_Resize, OPC_ShowForm and OPC_HideForm keep
        /// it in step with the minimized state.
        /// </summary>
        bool OPC_isIconTrayState = true;
        bool OPC_isStoppedUpdate = false;
        // Varie 
        public int Detector_ID = 0;
        /// <summary>
        /// Captured once when the form is constructed, so it marks the process start rather than
        /// the moment the OPC server is started.
        /// </summary>
        DateTime OPC_StartTime = DateTime.Now;
        // Variabili iniziali Tag-xmlSettings   
        private bool ResultBackground = false;
        private int OPC_TagCount = 0;
        private string OPC_Delimiter = ".";
        // Impostazioni OPC-Server
        private int OPC_numberTag = 0;
        private int OPC_numberTagUsed = 0;
        // Variabili handle di tag
        private List<uint> TagHandle = new List<uint>();
        // GUI - [End]    
        // Variabili Threading.
        private bool lock_Connection = false;
        private bool lock_StatusUpdate = false;
        private bool lock_setEvent = false;
        private bool lockTimerGUI = false;
        private bool lockTimerUpdate = false;
        private bool lockTimerConnection = false;
        private bool lockTimerDEMOversion = false;
        private int numberClientConnected = 0;
        private bool lockDeleteTag = true;
        // LOG file var.
        private string LOGfileNAME;
        /// <summary>
        /// Reused for every log write: OPC_LOGOnFile assigns a new writer each call and closes it
        /// right after, so no file handle stays open between messages.
        /// </summary>
        private StreamWriter LOGfileStreamer;
        /// <summary>
        /// Defaults to Low, and OPC_LOGOnFile writes nothing to disk at Low. File logging stays off
        /// until the combo box or the loaded settings raise the level.
        /// </summary>
        private enumLOGdetail LOGdetail = enumLOGdetail.Low;
        // Command error Response Variable
        List<CommandClass> listCommand = new List<CommandClass>();
        // Call back scrittura valori
        private WtOPCsvr_Library.WtOPCsvr_DLL.WriteNotificationDelegate WriteCallback;
        // Form
        SystemConfiguration m_FormSystemConfiguration = new SystemConfiguration();
        /// <summary>
        /// Created once with the form and reused for every opening, unlike the About dialog, which
        /// is rebuilt each time.
        /// </summary>
        ChangeValue m_FormChangeValue = new ChangeValue();
        Form_ConnectionParameters m_FormConnectionParameters = new Form_ConnectionParameters();
        /// <summary>
        /// License viewer built with fixed product and producer identifiers. The product string is
        /// the same value as GUID_S4S_OPC_MILESTONE above. It is also handed to the About dialog,
        /// which is why the license is re-read after that dialog closes.
        /// </summary>
        ProductActivation.Form_ViewLicense m_FormViewLicense = new Form_ViewLicense(
            "39433436-4443-4230-2D41-3333332D3435",  // ID prodotto
            "45414541-4143-4230-2D39-4539382D3438",  // ID produttore
            "OPC-Milestone-Corporate");
        /// <summary>
        /// Not created until OPC_Form_About_Open, which builds a new instance on each opening and
        /// disposes it after ShowDialog returns.
        /// </summary>
        About m_FormAbout;
        // XML Interface
        public XML_Interface XMLInterface = new XML_Interface();
        // Classe per OPC Interface
        private OPC_Interface OPCInterface = new OPC_Interface();
        // Semaphore protocollo
        private ManualResetEvent m_Semaphore = new ManualResetEvent(false); // per stoppare esecuzione protocollo
        // Classe di crypto delle stringhe
        DataCrypter CRYInterface = new DataCrypter();
        // Entità selezionata
        private int[] selectedEntity = new int[] { -2, -2 };
        #region TCP/IP Milestone - Host
        // TCP/IP    
        private TcpListener S4S_Host_TCP_Listener;
        /// <summary>
        /// Aborted in Form1_FormClosing and before a restart in OPC_Form_ConfigurationSystem, so
        /// any replacement listener starts from a stopped one.
        /// </summary>
        private Thread S4S_Host_TCP_listenThread;
        private Thread S4S_Host_clientThread;
        /// <summary>
        /// Read by OPC_Form_ConfigurationSystem to choose the enabled state and the connected or
        /// disconnected picture shown in the dialog.
        /// </summary>
        private bool S4S_Host_isConnected = false;  // indica se il client risulta essere connesso
        #endregion
        /// <summary>
        /// Thread side Server Connection Management
        /// </summary>
        /// 
        Thread connectionThread = null;
        /// <summary>
        /// Thread of status update
        /// </summary>
        /// 
        Thread statusUpdateThread = null;
        /// <summary>
        /// When this flag is set true the OPC start Update State from scrap
        /// </summary>
        /// 
        private bool isRequestRestartStatusUpdateThread = false;
        /// <summary>
        /// Boolean which indicates whether to stop the events thread or not
        /// </summary>
        private bool _stopThread = false;
        bool isRequest_Data_Reload = false;
        #endregion

        #region Controlli GUI
        /// <summary>
        /// Designer-owned controls. InitializeComponent creates them, and it must run before
        /// anything calls OPC_LOG, because logging writes straight into GUI_dataGridView_LOG.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip GUI_menuStrip;
        private System.Windows.Forms.ToolStripMenuItem GUI_fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_serverToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_registerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_unRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem GUI_startToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem GUI_stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem GUI_updateConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem GUI_informationAboutOPCMilestoneToolStripMenuItem;
        /// <summary>
        /// This and the other form timers are stopped first in Form1_FormClosing, so no tick starts
        /// new work while threads and connections are being torn down.
        /// </summary>
        private System.Windows.Forms.Timer GUI_Timer_GUI;
        private System.Windows.Forms.NotifyIcon GUI_notifyIcon;
        private System.Windows.Forms.ContextMenuStrip GUI_contextMenuStrip_NotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem GUI_OPCServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem GUI_startServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_stopServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem GUI_OPCServerInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem OPC_closeToolStripMenuItem;
        private System.Windows.Forms.ImageList GUI_imageList_Tree_Icons;
        private System.Windows.Forms.ToolTip GUI_toolTip1;
        private System.Windows.Forms.ImageList GUI_imageList_LOG;
        private System.Windows.Forms.OpenFileDialog GUI_openFileDialog1;
        private System.Windows.Forms.StatusStrip GUI_statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel GUI_toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel GUI_toolStripStatus_NumberClientsConnected;
        private System.Windows.Forms.ToolStripStatusLabel GUI_toolStripStatus_Data_Hour;
        private System.Windows.Forms.ToolStripStatusLabel GUI_toolStripStatusLabelTagUsed;
        private System.Windows.Forms.Panel GUI_panel_StatusPath;
        private System.Windows.Forms.PictureBox GUI_pictureBoxRefresh_LoadXML;
        private System.Windows.Forms.Label GUI_label_StatusPathConfiguration;
        private System.Windows.Forms.Label GUI_label_PathConfiguration;
        private System.Windows.Forms.TreeView GUI_treeView;
        private System.Windows.Forms.Panel GUI_panel_OPC_tool;
        private System.Windows.Forms.Button GUI_Button_StatusUpdate;
        private System.Windows.Forms.Button GUI_Button_Pause;
        private System.Windows.Forms.Label GUI_label1;
        private System.Windows.Forms.Button GUI_Button_Start;
        private System.Windows.Forms.DataGridView GUI_dataGridViewStatistics;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.Panel GUI_panel;
        private System.Windows.Forms.Label GUI_label10;
        private System.Windows.Forms.Button GUI_button_empty_LOG;
        private System.Windows.Forms.DataGridView GUI_dataGridView_LOG;
        private System.Windows.Forms.DataGridViewImageColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Source;
        private System.Windows.Forms.DataGridViewTextBoxColumn Event;
        private System.Windows.Forms.PictureBox GUI_pictureBoxRefresh_TreeView;
        private System.Windows.Forms.Timer GUI_Timer_Connection;
        private System.Windows.Forms.Timer GUI_Timer_Status;
        private System.Windows.Forms.ContextMenuStrip GUI_contextMenuStrip_Item;
        private System.Windows.Forms.ToolStripMenuItem startRecordingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopRecordingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outputActivateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outputDeactivateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itemNoConnectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_SystemConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_configurationSystemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_exportConfigurationToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog GUI_saveFileDialog1;
        private System.Windows.Forms.Timer GUI_Timer_DEMO_Version;
        private System.Windows.Forms.ComboBox GUI_comboBox_Detail_LOG;
        private System.Windows.Forms.Timer timer_TriggerEventReset;
        private System.Windows.Forms.ToolStripMenuItem activateTriggerEventToolStripMenuItem;
        private System.Windows.Forms.Timer GUI_Timer_CommandSend;
        private System.Windows.Forms.ToolStripMenuItem changeConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangeConfiguration;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripMenuItem dataReloadMilestoneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportOPCTAGsConfigurationToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_Export_OPC_TAG;
        private System.Windows.Forms.ToolStripMenuItem listEntityToolStripMenuItem;
        #endregion

        /// <summary>
        /// Class constructor
        /// </summary>
        public Form1()
        {
            // Must come first: ManagerLicense and the DLL checks below log through OPC_LOG, which
            // needs the grid and image list created here.
            InitializeComponent();

            // Genero il file di LOG
            this.LOGfileNAME = String.Format("{0}{1}{2:D4}_{3:D2}_{4:D2}-{5:D2}_{6:D2}_{7:D2}_{8:D3}.txt",
                Application.StartupPath,
                "//LOG//OPC_Milestone_Corporate_LOG_",
                System.DateTime.Now.Year,
                System.DateTime.Now.Month,
                System.DateTime.Now.Day,
                System.DateTime.Now.Hour,
                System.DateTime.Now.Minute,
                System.DateTime.Now.Second,
                System.DateTime.Now.Millisecond);

            // Gestione Licenza
            ManagerLicense();

            #region Gestione protocollo .. disattivazione timer a 30 minuti  
            // Any exception from the OPC library call, such as the DLL failing to load, lands in
            // the catch, which logs, shows a message and ends the process.
            try
            {
                // A false return means the library refused the key. The app treats that like a
                // missing DLL and exits with code 0 after telling the user.
                if (WtOPCsvr_Library.WtOPCsvr_DLL.Deactivate30MinTimer("YOUR-WTOPCSVR-LICENSE-KEY"))
                {
                    OPC_LOG(enumImageLOG.Info, "WTOPCSvr", "Service started.");
                }
                else
                {
                    // Written to the grid, and to the file only if LOGdetail is already Medium or
                    // High. At this point it still has its Low default unless ManagerLicense
                    // changed it.
                    OPC_LOG(enumImageLOG.Error, "WTOPCSvr", "Service no started.");
                    MessageBox.Show("Service no started.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(0);
                }
                // The delegate is kept in a field so it lives as long as the form. MyWriteCallback
                // only queues requests, so nothing runs on the library's calling thread except the
                // list add.
                WriteCallback = new WtOPCsvr_Library.WtOPCsvr_DLL.WriteNotificationDelegate(MyWriteCallback);

            }
            catch (Exception)
            {
                OPC_LOG(enumImageLOG.Error, "WTOPCSvr", "Error dll loading. Check file presence: WTOPCSvr.dll, S4S_OPC_Library.dll, into the folder where the application runs. ");
                MessageBox.Show("Error dll loading. Check file presence: WTOPCSvr.dll, S4S_OPC_Library.dll, into the folder where the application runs. ",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }
            #endregion
        }

        // ****************************************************************************************************************************************

        /// <summary>
        /// Call back for Change Value
        /// </summary>
        /// <param name="hItem"></param>
        /// <param name="Value"></param>
        /// <param name="ResultCode"></param>
        public void MyWriteCallback(UInt32 hItem, ref Object Value, ref UInt32 ResultCode)
        {
            // The callback only queues the write request with its handle, value and result code.
            // Nothing is applied here. The list is locked, as timer_CommandSend_Tick locks it when it
            // drains the queue on the UI thread.
            CommandClass cmd = new CommandClass(hItem, Value, ResultCode);
            lock (this.listCommand) { this.listCommand.Add(cmd); }
        }

        // ****************************************************************************************************************************************

        /// <summary>
        /// Close OPC Server
        /// </summary>
        /// 
        // Form1_FormClosing
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Forces a collection before teardown begins. The rest of the shutdown does not depend
            // on it.
            GC.Collect();
            // Set Tray icon
            GUI_setIconTrayState(enumIconTrayState.closing);
            // Stop Wtimer
            this.GUI_Timer_Connection.Stop();
            this.GUI_Timer_CommandSend.Stop();
            this.GUI_Timer_GUI.Stop();
            this.GUI_Timer_Status.Stop();
            this.timer_TriggerEventReset.Stop();

            // Thread fields may never have been started, so each abort is guarded by a null check
            // and IsAlive.
            if ((this.connectionThread != null) && this.connectionThread.IsAlive)
            {
                this.connectionThread.Abort();
            }

            if ((this.statusUpdateThread != null) && this.statusUpdateThread.IsAlive)
            {
                // The restart flag is true only for the duration of the Abort call and is cleared
                // right after, so only code that reads it during the abort sees true.
                this.isRequestRestartStatusUpdateThread = true;
                this.statusUpdateThread.Abort();
                this.isRequestRestartStatusUpdateThread = false;
            }

            // Stop all thread and subscription
            this._stopThread = true;

            // Leggo tutti GW
            foreach (OPC_RecordingServer gw in this.OPCInterface.listGateway[0].recordingServer)
            {
                try
                {
                    if (gw.threadStatusUpdate != null)
                    {
                        gw.threadStatusUpdate.Abort();
                    }
                }
                catch (Exception ee)
                {
                    // Exceptions here go to the console only, not to OPC_LOG, so they never reach
                    // the grid or the log file.
                    Console.Write(ee);
                }
            }
            // Close form
            this.OPC_HideForm();
            // Disconnect from Milestone
            this.MILESTONE_DisconnectAll();
            // OPC Disconnection   
            this.OPC_Disconnect();
            // Clearing Tag
            this.OPC_Tags_Delete();
            // Uninitiating OPC comunication
            try
            {
                // Called only after OPC_Disconnect and OPC_Tags_Delete, so tags are removed while
                // the library is still initialised. A failure is logged but does not stop the
                // closing sequence.
                WtOPCsvr_Library.WtOPCsvr_DLL.UninitWTOPCsvr();
            }
            catch (Exception)
            {
                OPC_LOG(enumImageLOG.Error, "OPC Server", "Un-Initiating OPC comunication.");
            }

            // Log File
            OPC_LOG(enumImageLOG.Info, "OPC Server", "Close Application.");

            //  TCP/IP
            if ((this.S4S_Host_TCP_listenThread != null) && this.S4S_Host_TCP_listenThread.IsAlive)
            {
                // TCP threads and the listener are shut down last, after the OPC side. Stopping
                // the listener releases the listening socket.
                this.S4S_Host_TCP_listenThread.Abort();
            }
            if ((this.S4S_Host_clientThread != null) && this.S4S_Host_clientThread.IsAlive)
            {
                this.S4S_Host_clientThread.Abort();
            }
            if (this.S4S_Host_TCP_Listener != null)
            {
                this.S4S_Host_TCP_Listener.Stop();
            }

        }   // Fine Form1_FormClosing

        // ****************************************************************************************************************************************

        /// <summary>
        /// Load OPC Server
        /// </summary>
        /// 
        // Form1_Load
        private void Form1_Load(object sender, EventArgs e)
        {
            // Statistics Initialitation
            GUI_dataGridViewStatistics.Rows.Add("Number of Tags", "");
            // Three label/value pairs are created with empty values. Row order is fixed by the
            // order of these Add calls.
            GUI_dataGridViewStatistics.Rows.Add("Start Time", "");
            GUI_dataGridViewStatistics.Rows.Add("Execution Duration", "");

            // Verifico se esiste file XML
            try
            {
                // A broken object-list XML is fatal. The message names the file path so the user
                // can repair or delete it before restarting.
                this.XMLInterface.loadListObject();
            }
            catch (Exception)
            {
                String LOG = String.Format("Error XML Object loading. Please correct the error or delete the file [{0}]", this.XMLInterface.strPathListObjectXMLFile);
                OPC_LOG(enumImageLOG.Error, "WTOPCSvr", LOG);
                MessageBox.Show(LOG, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }

            try
            {
                // Copies the XML settings into the OPC structures before anything uses them. The
                // file-only lines below depend on LOGdetail holding the loaded level.
                this.OPC_Update_XMLdate_to_OPCdate(true);
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Loading XML Configuration: <" + this.XMLInterface.strPathXMLFile + ">");

                if (this.LOGdetail == enumLOGdetail.Medium || this.LOGdetail == enumLOGdetail.High)
                {
                    OPC_LOGOnFile(enumImageLOG.Info, "OPC Server",
                    String.Format("Product: Name [{0}] Version [{1}] ", Application.ProductName, Application.ProductVersion));
                    // A maximum camera count of 0 is treated as no license, and the file log
                    // records that the server runs as a time-limited DEMO.
                    if (this.m_FormViewLicense.getLicenseMaxCamere() == 0)
                    {
                        OPC_LOGOnFile(enumImageLOG.Error, "OPC Server", "Some required OPC-Milestone-Corporate licenses are not installed. OPC-Server will run in DEMO version for " + 2.ToString() + " hours");
                    }
                    else
                    {
                        OPC_LOGOnFile(enumImageLOG.Info, "OPC Server", "Product Licenses are installed correctly. Product Licensed by Vendorco.");
                    }
                }

            }
            catch (Exception)
            {
                // The same DLL message as in the constructor is reused for any failure in this
                // block, including a failure while copying settings.
                OPC_LOG(enumImageLOG.Error, "WTOPCSvr", "Error dll loading. Check file presence: WTOPCSvr.dll, S4S_OPC_Library.dll, into the folder where the application runs. ");
                MessageBox.Show("Error dll loading. Check file presence: WTOPCSvr.dll, S4S_OPC_Library.dll, into the folder where the application runs. ",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // OPC_Initialization is outside both try blocks, so it runs only when the XML load
                // and settings copy both succeeded.
                Environment.Exit(0);
            }
            // Parte di OPC - server  
            this.OPC_Initialization();
        }
        // Fine Form1_Load

        // ****************************************************************************************************************************************

        #region Form resize
        // Form1_Resize
        private void Form1_Resize(object sender, EventArgs e)
        {
            // Minimising hides the taskbar button, leaving only the tray icon. Restoring brings
            // the button back and refreshes the tree so it reflects changes made while hidden.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.OPC_isIconTrayState = true;
                this.ShowInTaskbar = false;
            }
            else
            {
                this.OPC_isIconTrayState = false;
                this.ShowInTaskbar = true;
                OPC_TreeView_Update();
            }
        }
        #endregion

        // ****************************************************************************************************************************************
        #region Tray Context Menu
        private void GUI_notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click restores the window, but OPC_ShowForm silently does nothing while the
            // license is none or the DEMO has expired.
            OPC_ShowForm();
        }
        #endregion

        // ****************************************************************************************************************************************

        #region OPC Server management
        // OPC Form1_OPC_ShowForm
        private void OPC_ShowForm()
        {
            // A missing or expired license keeps the window minimised in the tray. Every other
            // license state is allowed through.
            if (this.OPC_LicenseState == LicenseState.none || this.OPC_LicenseState == LicenseState.DEMOversionExpired || this.OPC_LicenseState == LicenseState.none)
            {
                return;
            }
            this.OPC_isIconTrayState = false;
            this.WindowState = FormWindowState.Normal;
        }
        // OPC Form1_OPC_HideForm
        private void OPC_HideForm()
        {
            this.OPC_isIconTrayState = true;
            this.WindowState = FormWindowState.Minimized;
        }
        #endregion

        // ****************************************************************************************************************************************

        #region IconTray
        /// <summary>
        /// Change IconTray Status
        /// <para>-normal </para>
        /// <para>-play </para>
        /// <para>-stop. </para>
        /// </summary>
        /// <param name="state">Tray IconState</param>
        public void GUI_setIconTrayState(enumIconTrayState state)
        {
            // Defaults match the normal case, so a state outside the switch leaves the plain icon
            // and name.
            Icon currentIcon = OPC_Server.Properties.Resources.OPCServer;
            string currentString = "Vendorco.OPC-Milestone-Corporate";
            switch (state)
            {
                case enumIconTrayState.normal:
                    currentIcon = OPC_Server.Properties.Resources.OPCServer;
                    currentString = "Vendorco.OPC-Milestone-Corporate";
                    break;
                case enumIconTrayState.play:
                    currentIcon = OPC_Server.Properties.Resources.OPCServerPLAY;
                    currentString = "Vendorco.OPC-Milestone-Corporate Started";
                    break;
                case enumIconTrayState.stop:
                    currentIcon = OPC_Server.Properties.Resources.OPCServerSTOP;
                    currentString = "Vendorco.OPC-Milestone-Corporate Stopped";
                    break;
                case enumIconTrayState.closing:
                    currentIcon = OPC_Server.Properties.Resources.OPCServerCLOSING;
                    currentString = "Vendorco.OPC-Milestone-Corporate Closing...";
                    break;
                // Reuses the closing icon and differs only in its tooltip text. NotifyIcon rejects
                // overly long text, so new texts should stay short.
                case enumIconTrayState.waitDisconnectionClient:
                    currentIcon = OPC_Server.Properties.Resources.OPCServerCLOSING;
                    currentString = "Vendorco.OPC-Milestone-Corporate Waiting Client Disconnection";
                    break;
            }

            this.GUI_notifyIcon.Icon = currentIcon;
            this.GUI_notifyIcon.Text = currentString;

        }
        #endregion

        // ****************************************************************************************************************************************

        private void GUI_comboBox_Detail_LOG_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the exact texts LOW, MEDIUM and HIGH change the level. Any other text keeps the
            // current level, but the settings are still saved below.
            if (this.GUI_comboBox_Detail_LOG.Text == "LOW")
            {
                this.LOGdetail = enumLOGdetail.Low;
                // Going to LOW, the level is set before this call, so the notice reaches only the
                // grid. Going to MEDIUM, it is also appended to the file.
                OPC_LOG(enumImageLOG.Info, "Milestone", "Changed the level of detail of the Log: LOW detail.");
            }
            else if (this.GUI_comboBox_Detail_LOG.Text == "MEDIUM")
            {
                this.LOGdetail = enumLOGdetail.Medium;
                OPC_LOG(enumImageLOG.Info, "Milestone", "Changed the level of detail of the Log: MEDIUM detail.");
            }
            if (this.GUI_comboBox_Detail_LOG.Text == "HIGH")
            {
                this.LOGdetail = enumLOGdetail.High;
                OPC_LOG(enumImageLOG.Info, "Milestone", "Changed the level of detail of the Log: HIGH detail.");
            }

            // Persists the choice into the XML settings right away, so the next start uses the
            // same detail level.
            this.XMLInterface.objSettings.enumLogDetail = this.LOGdetail;
            this.XMLInterface.saveXML();
        }

        // ****************************************************************************************************************************************

        #region LOG

        /// <summary>
        /// Delegate LOG
        /// </summary>
        /// <param name="type"></param>
        /// <param name="source"></param>
        /// <param name="messaggio"></param>
        public delegate void DelegateOPC_LOG(System.DateTime dateTime, enumImageLOG type, string source, string messaggio);
        /// <summary>
        /// Parameter list matches the three-argument OPC_LOG, so that overload can pass itself to
        /// Invoke when called from a worker thread.
        /// </summary>
        public delegate void DelegateOPC_LOGnormal(enumImageLOG type, string source, string messaggio);
        /// <summary>
        /// OPC Log
        /// </summary>
        /// <param name="type"></param>
        /// <param name="source"></param>
        /// <param name="messaggio"></param>
        public void OPC_LOG(enumImageLOG type, string source, string messaggio)
        {
            // A call from a non-UI thread is marshalled with Invoke, which blocks the caller until
            // the UI thread has added the row.
            if (this.GUI_dataGridView_LOG.InvokeRequired)
            {
                this.GUI_dataGridView_LOG.Invoke(new DelegateOPC_LOGnormal(OPC_LOG), new object[] { type, source, messaggio });
            }
            else
            {
                try
                {
                    System.DateTime dataTemp = System.DateTime.Now;
                    String dataString = String.Format("{0:D4}/{1:D2}/{2:D2}", dataTemp.Year, dataTemp.Month, dataTemp.Day);
                    String hourString = String.Format("{0:D2}:{1:D2}:{2:D2}", dataTemp.Hour, dataTemp.Minute, dataTemp.Second);


                    // Scrivo il LOG su file
                    OPC_LOGOnFile(type, source, messaggio);

                    //Ragguppo solo un certo numero di eventi. queste sono visualizzati nella griglia 100.
                    if (this.GUI_dataGridView_LOG.RowCount > 100)
                    {
                        // Once the grid holds more than 100 rows, the oldest row is dropped before
                        // the new one is added, so the grid stops growing near that size.
                        this.GUI_dataGridView_LOG.Rows.RemoveAt(0);
                    }
                    // Scrivo il log sulla memoria
                    this.GUI_dataGridView_LOG.Rows.Add(this.GUI_imageList_LOG.Images[(int)type], dataString, hourString, source, messaggio);

                    // riporto lascia selezione a riga corrente
                    if (this.GUI_dataGridView_LOG.Rows.Count > 1)
                    {
                        // Needs at least two rows, because it clears the selection on the
                        // second-to-last row and selects the new last row, keeping the view
                        // scrolled to the newest message.
                        this.GUI_dataGridView_LOG.FirstDisplayedScrollingRowIndex = this.GUI_dataGridView_LOG.Rows.Count - 1;
                        this.GUI_dataGridView_LOG.Rows[this.GUI_dataGridView_LOG.Rows.Count - 2].Selected = false;
                        this.GUI_dataGridView_LOG.Rows[this.GUI_dataGridView_LOG.Rows.Count - 1].Selected = true;
                    }
                }
                catch (Exception)
                {
                }

            }
        }
        /// <summary>
        ///  OPC Log
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="type"></param>
        /// <param name="source"></param>
        /// <param name="messaggio"></param>
        public void OPC_LOG(System.DateTime dateTime, enumImageLOG type, string source, string messaggio)
        {
            if (this.GUI_dataGridView_LOG.InvokeRequired)
            {
                // Same marshalling as the other overload, but the caller's timestamp is preserved
                // for the grid columns.
                this.GUI_dataGridView_LOG.Invoke(new DelegateOPC_LOG(OPC_LOG), new object[] { dateTime, type, source, messaggio });
            }
            else
            {
                try
                {
                    // Grid date and time come from the caller's value. This lets events logged
                    // later still show when they happened.
                    System.DateTime dataTemp = dateTime;
                    String dataString = String.Format("{0:D4}/{1:D2}/{2:D2}", dataTemp.Year, dataTemp.Month, dataTemp.Day);
                    String hourString = String.Format("{0:D2}:{1:D2}:{2:D2}", dataTemp.Hour, dataTemp.Minute, dataTemp.Second);


                    // Scrivo il LOG su file
                    OPC_LOGOnFile(type, source, messaggio);

                    //Ragguppo solo un certo numero di eventi. queste sono visualizzati nella griglia MAX=100 
                    if (this.GUI_dataGridView_LOG.RowCount > 100)
                    {
                        this.GUI_dataGridView_LOG.Rows.RemoveAt(0);
                    }
                    // Scrivo il log sulla memoria
                    this.GUI_dataGridView_LOG.Rows.Add(this.GUI_imageList_LOG.Images[(int)type], dataString, hourString, source, messaggio);

                    // riporto lascia selezione a riga corrente
                    if (this.GUI_dataGridView_LOG.Rows.Count > 1)
                    {
                        this.GUI_dataGridView_LOG.FirstDisplayedScrollingRowIndex = this.GUI_dataGridView_LOG.Rows.Count - 1;
                        this.GUI_dataGridView_LOG.Rows[this.GUI_dataGridView_LOG.Rows.Count - 2].Selected = false;
                        this.GUI_dataGridView_LOG.Rows[this.GUI_dataGridView_LOG.Rows.Count - 1].Selected = true;
                    }
                }
                catch (Exception)
                {
                }

            }
        }

        /// <summary>
        /// Tool OPC Server Log file
        /// </summary>
        /// <param name="type"></param>
        /// <param name="source"></param>
        /// <param name="messaggio"></param>
        public void OPC_LOGOnFile(enumImageLOG type, string source, string messaggio)
        {

            // Every failure inside, including a failed directory creation, is swallowed so that
            // logging never throws back into the caller.
            try
            {
                System.DateTime dataTemp = System.DateTime.Now;

                String dataString = String.Format("{0:D4}/{1:D2}/{2:D2}", dataTemp.Year, dataTemp.Month, dataTemp.Day);
                String hourString = String.Format("{0:D2}:{1:D2}:{2:D2}", dataTemp.Hour, dataTemp.Minute, dataTemp.Second);
                // Creo directory LOG

                String filePath = String.Format("{0}{1}", Application.StartupPath, "//LOG");


                // Scrivo il LOG sul file di LOG
                if (this.LOGdetail == enumLOGdetail.Medium || this.LOGdetail == enumLOGdetail.High)
                {
                    // Verifico se directory esiste
                    bool isDirectoryPresent = Directory.Exists(filePath);
                    try
                    {
                        if (!isDirectoryPresent)
                        {
                            Directory.CreateDirectory(filePath);
                        }
                        // Verifico se il file di LOG è superiore ai X Kbytes, nel caso cancello il contenuto di default 2mb ~=2k Righe
                        System.IO.FileInfo fInfo = new System.IO.FileInfo(this.LOGfileNAME);
                        FileAttributes fAttr = fInfo.Attributes;

                        // The limit is 2 * 1024000 = 2,048,000 bytes. A 2,100,000-byte file is
                        // recreated empty with one line recording the old size, and the new
                        // message is then appended.
                        if (Convert.ToInt32(fInfo.Length) > 2 * 1024000)
                        {
                            FileStream fs = new FileStream(this.LOGfileNAME, FileMode.Create);
                            this.LOGfileStreamer = new StreamWriter(fs);
                            this.LOGfileStreamer.WriteLine(dataString + " " + hourString + " : Clear File Log. The file space occupied was " + fInfo.Length.ToString() + " byte Max space is " + (2 * 1024000).ToString() + " byte.");
                            this.LOGfileStreamer.Close();
                        }
                    }
                    catch (Exception)
                    {

                    }

                    // Scrivo il file di LOG, se il file non esiste msg di errore ma continuo.
                    try
                    {
                        //Apro il file di LOG
                        this.LOGfileStreamer = File.AppendText(this.LOGfileNAME);
                        // Records that the LOG folder had to be created, using the directory state
                        // read before CreateDirectory ran.
                        if (!isDirectoryPresent)
                        {
                            this.LOGfileStreamer.WriteLine(dataString + " " + hourString + " : Creation Directory: " + filePath);
                        }
                        // Only the timestamp and message are written. The type and source
                        // arguments do not appear in the file line.
                        this.LOGfileStreamer.WriteLine(dataString + " " + hourString + " : " + messaggio);
                        this.LOGfileStreamer.Close();
                    }
                    catch (Exception)
                    {
                        // A failed append shows a message box. Because OPC_LOG calls this on the
                        // UI thread, the box blocks the UI until it is dismissed.
                        MessageBox.Show("Creation directory log.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.LOGfileStreamer.Close();
                    }
                }

            }
            catch (Exception)
            {
            }

        }
        #endregion

        // ****************************************************************************************************************************************

        #region EventClick
        /// <summary>
        /// Event OPC-Server clsoe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GUI_closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the other menu handlers, this close entry is not gated by the license check.
            this.OPC_Close();
        }
        /// <summary>
        /// Check license state to use GUI buttons
        /// </summary>
        private bool isLicencesToUseGUIButtom()
        {
            // Returns false only for none and DEMOversionExpired. All other license states unlock
            // the menu and tray actions.
            if ((this.OPC_LicenseState == LicenseState.none || this.OPC_LicenseState == LicenseState.DEMOversionExpired || this.OPC_LicenseState == LicenseState.none))
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Event Register OPC-Server
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GUI_registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!isLicencesToUseGUIButtom())
            {
                return;
            }
            // Each handler below follows the same pattern: it returns quietly on an unusable
            // license, otherwise it forwards to one OPC_ method.
            this.OPC_Register();

        }
        /// <summary>
        /// Event UnRegister OPC-Server
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GUI_unRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!isLicencesToUseGUIButtom())
            {
                return;
            }
            this.OPC_UnRegister();

        }
        /// <summary>
        /// Event Start OPC Server     
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GUI_startToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!isLicencesToUseGUIButtom())
            {
                return;
            }
            this.OPC_Start();
        }
        /// <summary>
        /// Event Stop OPC-Server
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GUI_stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!isLicencesToUseGUIButtom())
            {
                return;
            }
            this.OPC_Stop();
        }
        /// <summary>
        /// Event Change configuration OPC-Server  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GUI_updateConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!isLicencesToUseGUIButtom())
            {
                return;
            }
            this.OPC_LoadConfiguration();
        }
        /// <summary>
        /// Event export configuration
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GUI_exportConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!isLicencesToUseGUIButtom())
            {
                return;
            }
            this.OPC_ExportConfiguration();
        }
        /// <summary>
        /// Event Open Form About  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GUI_informationAboutOPCMilestoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!isLicencesToUseGUIButtom())
            {
                return;
            }
            this.OPC_Form_About_Open();
        }
        /// <summary>
        /// Event Open Milestone System Configuration 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GUI_SystemConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!isLicencesToUseGUIButtom())
            {
                return;
            }
            this.OPC_Form_ConfigurationSystem();
        }
        /// <summary>
        /// Open Form About
        /// </summary>
        private void OPC_Form_About_Open()
        {
            if (!isLicencesToUseGUIButtom())
            {
                return;
            }
            // The license viewer is passed in so the dialog can show license details. After it
            // closes, the license, tags and tree are refreshed in that order.
            this.m_FormAbout = new About(this.m_FormViewLicense);
            this.m_FormAbout.EVI_GUI_Label_SDK.Text = "Milestone System - MIP SDK version 2019 R3";
            this.m_FormAbout.OPC_GUI_label_Version.Text = "1.0.10.0";
            this.m_FormAbout.OPC_GUI_textBox_NAME.Text = this.XMLInterface.objOPC_Property.strOPC_name;
            this.m_FormAbout.OPC_GUI_textBox_DESCRIPTION.Text = this.XMLInterface.objOPC_Property.strOPC_description;
            this.m_FormAbout.ShowDialog();
            this.m_FormAbout.Dispose();
            // Leggio se estesa licenza
            this.ManagerLicense();
            // Aggiorno Tag
            this.OPC_Tags_Update(true);
            // Aggiorno albero
            this.OPC_TreeView_Update();

        }
        private void OPC_Form_ConfigurationSystem()
        {
            if (!isLicencesToUseGUIButtom())
            {
                return;
            }
            // The dialog is filled from OPCInterface, the live configuration, rather than from
            // XMLInterface, which the About dialog uses.
            this.m_FormSystemConfiguration.OPC_GUI_textBox_PathName.Text = Application.StartupPath;
            this.m_FormSystemConfiguration.OPC_GUI_textBox_NAME.Text = this.OPCInterface.objOPC_Property.strOPC_name;
            this.m_FormSystemConfiguration.OPC_GUI_textBox_DESCRIPTION.Text = this.OPCInterface.objOPC_Property.strOPC_description;
            this.m_FormSystemConfiguration.OPC_GUI_textBox_HOST_NAME.Text = this.OPCInterface.HostName;
            this.m_FormSystemConfiguration.OPC_GUI_textBox_IP_ADDRESS.Text = this.OPCInterface.HostIPaddress;
            // NumericUpDown.Value throws if the stored detector ID lies outside the control's
            // Minimum and Maximum.
            this.m_FormSystemConfiguration.OPC_GUI_numericUpDownID_DETECTOR.Value = this.OPCInterface.objTCPDetector.intID;
            this.m_FormSystemConfiguration.OPC_GUI_numericUpDown_Port.Text = this.OPCInterface.objTCPDetector.intPort.ToString();

            // Both checks read the same connection flag: the first sets the dialog's
            // detector-enable state, the second shows the matching status picture.
            if (this.S4S_Host_isConnected)
            {
                this.m_FormSystemConfiguration.setEnableServerDetector();
            }
            else
            {
                this.m_FormSystemConfiguration.setDisableServerDetector();
            }
            if (this.S4S_Host_isConnected)
            {
                this.m_FormSystemConfiguration.GUI_pictureBox_Status_Connection_Host_Server.Visible = true;
                this.m_FormSystemConfiguration.GUI_pictureBox_Status_Disconnection_Host_Server.Visible = false;
            }
            else
            {
                this.m_FormSystemConfiguration.GUI_pictureBox_Status_Connection_Host_Server.Visible = false;
                this.m_FormSystemConfiguration.GUI_pictureBox_Status_Disconnection_Host_Server.Visible = true;
            }
            // Only OK applies anything. Cancel leaves the detector settings and the TCP listener
            // as they were.
            if (this.m_FormSystemConfiguration.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.OPCInterface.objTCPDetector.isEnable = this.m_FormSystemConfiguration.isActiveServerDetection;
                this.OPCInterface.objTCPDetector.intID = Convert.ToInt32(this.m_FormSystemConfiguration.OPC_GUI_numericUpDownID_DETECTOR.Value);
                // The port is written into the control as Text but read back as Value, so the
                // control has to parse the text before OK returns.
                this.OPCInterface.objTCPDetector.intPort = Convert.ToInt32(this.m_FormSystemConfiguration.OPC_GUI_numericUpDown_Port.Value);
                // Start
                if (this.m_FormSystemConfiguration.isActiveServerDetection)
                {
                    // The old listen thread and listener are stopped before S4S_Host_TCP_Server
                    // runs, so the new listener can use the port, which may be unchanged.
                    if ((this.S4S_Host_TCP_listenThread != null) && this.S4S_Host_TCP_listenThread.IsAlive)
                    {
                        this.S4S_Host_TCP_listenThread.Abort();
                    }
                    if (this.S4S_Host_TCP_Listener != null)
                    {
                        this.S4S_Host_TCP_Listener.Stop();
                    }
                    // TCP/IP Starr thread listner for detector
                    this.S4S_Host_TCP_Server();
                }
                else
                {
                    // Turning detection off in the dialog tears the host server down through
                    // S4S_Host_TCP_Server_Disconnect instead of restarting it.
                    this.S4S_Host_TCP_Server_Disconnect();
                }
            }

        }
        /// <summary>
        /// Tray menu Event Open Server, Double click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GUI_OPCServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!isLicencesToUseGUIButtom())
            {
                return;
            }
            this.OPC_ShowForm();
        }
        /// <summary>
        /// Menu Tray -  start server 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        // Form1_GUI_startServerToolStripMenuItem_Click
        private void GUI_startServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!isLicencesToUseGUIButtom())
            {
                return;
            }
            this.OPC_Start();
        }
        // Form1_GUI_stopServerToolStripMenuItem_Click
        private void GUI_stopServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!isLicencesToUseGUIButtom())
            {
                return;
            }
            this.OPC_Stop();
        }
        /// <summary>
        /// Change Configuration
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        // Form1_toolStripMenuItemChangeConfiguration_Click
        private void toolStripMenuItemChangeConfiguration_Click(object sender, EventArgs e)
        {
            if (!isLicencesToUseGUIButtom())
            {
                return;
            }
            // Entered only with a usable license. changeConfiguration itself takes no arguments
            // and reads state from the form.
            changeConfiguration();
        }
        private void GUI_configurationSystemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!isLicencesToUseGUIButtom())
            {
                return;
            }
            this.OPC_Form_ConfigurationSystem();
        }
        /// <summary>
        /// Event Open Form About 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GUI_OPCServerInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!isLicencesToUseGUIButtom())
            {
                return;
            }
            this.OPC_Form_About_Open();
        }
        /// <summary>
        /// Event closed OPC-Server
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        // Form1_OPC_closeToolStripMenuItem_Click
        private void OPC_closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!isLicencesToUseGUIButtom())
            {
                return;
            }
            // The tray close entry, unlike the File menu close, does nothing while the license is
            // none or expired.
            this.OPC_Close();
        }
        #endregion

    }
}
