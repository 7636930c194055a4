/*
 * Displays, in a fixed dialog, a three-row grid that reports whether the EMV gateway, the
 * Corporate OPC server and the Enterprise OPC server are licensed or in demo. The counts come from
 * BRADATOGenCodeInfo_DLL for the two GUIDs passed to the constructor. updateLicenseValue is the
 * single place that rebuilds the grid, and the constructor, the Load event, the activation button
 * and button_Update_Click all call it. It queries the library again on every call and stores the
 * results in the licenseMax fields, which the public getters also overwrite, so those fields hold
 * whatever the last query returned. A failure in any query shows a message box and ends the
 * process with Environment.Exit(0) instead of returning an error.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using VideoOS.Platform;

namespace ProductActivation
{
	public class Form_ViewLicense : Form
	{
		#region Private fields
        /// <summary>
        /// OPC_GUID1 is queried for the Corporate camera count and one gateway count, and OPC_GUID2
        /// for the Enterprise camera count and the other gateway count. Both are also handed
        /// unchanged to Form_ProductActivation.
        /// </summary>
        private string OPC_GUID1 = "";
        private string OPC_GUID2 = "";
        private string productName = "";
        /// <summary>
        /// Set only when the activation button is clicked; FormClosing checks it for null before
        /// closing and disposing it.
        /// </summary>
        public Form_ProductActivation m_Form_ProductActivation;
        private int licenseMaxCamere1;
        private int licenseMaxGateway1;
        private int licenseMaxCamere2;
        private int licenseMaxGateway2;

        /// <summary>
        /// Contains no placeholders, so the String.Format calls that use it return this text
        /// unchanged whatever arguments are passed.
        /// </summary>
        private string licenseDemoOPC = "This product is currently in DEMO version.";
        /// <summary>
        /// Format slot {0} is not referenced, so the edition name passed first is ignored and only
        /// {1}, the camera count, appears. For example, 16 Enterprise cameras give "...manages up
        /// to 16 camera(s)".
        /// </summary>
        private string licenseS4SOPC = "Licensed Product by Northwind, it manages up to {1} camera(s)";
        /// <summary>
        /// Uses {1} for cameras and {2} for events. The embedded newline shows as two lines only
        /// because updateLicenseValue turns on wrapping in the row template.
        /// </summary>
        private string licenseS4SOPC_CORP = "Licensed Product by Northwind, it manages up to:\n {1} camera(s) and {2} event(s)";

        private string licenseDemoEMV = "This product is currently running in DEMO version (30 seconds).";
        private string licenseS4SEMV = "Licensed Product by Northwind.";

        /// <summary>
        /// Assigned in the constructor as "Corporate / Enterprise" and used as the second cell of
        /// the EMV row.
        /// </summary>
        private string StringEMVproduct;
        private string StringExceptionLicenseDll = "Exception Licence Dll";
        private string StringVisualCNotInstalled = "'Visual C++ 2010 redistributable' is not installed in this PC.\n Please install the 'Visual C++ 2010 redistributable' and then run the OPC-Server.";
        private string StringOPCServer = "OPC Server";
        private string StringOPCServerCorporate = "Corporate";
        private string StringOPCServerEnterprise = "Enterprise";
        private string StringEMV = "EMV";
        
       


        #endregion
        Hashtable LangHash = new Hashtable();


        #region Constructor

        /// <summary>
        /// Any exception during setup, including one from the first license query, is shown in full
        /// and ends the process.
        /// </summary>
        public Form_ViewLicense(string OPC_GUID1, string OPC_GUID2, string productName)
		{
			//
			// Required for Windows Form Designer support
			//
            try
            {
                InitializeComponent();
                this.OPC_GUID1 = OPC_GUID1;
                this.OPC_GUID2 = OPC_GUID2;
                this.productName = productName;
                label_Title.Text = productName;

                // Must be set before the rows below and before updateLicenseValue, since both put
                // it in the EMV row.
                StringEMVproduct = StringOPCServerCorporate + " / " + StringOPCServerEnterprise;

                // These rows with empty License cells are cleared straight away by
                // updateLicenseValue, which adds the rows again in its own order: EMV, Corporate,
                // Enterprise.
                dataGridView_License.Rows.Clear();
                dataGridView_License.Rows.Add(new object[] { StringOPCServer, StringOPCServerCorporate, "" });
                dataGridView_License.Rows.Add(new object[] { StringOPCServer, StringOPCServerEnterprise, "" });
                dataGridView_License.Rows.Add(new object[] { StringEMV, StringEMVproduct, "" });

                updateLicenseValue();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }
		}
		#endregion

        #region  Private, protected, internal methods

        /// <summary>
        /// ShowDialog blocks until the activation dialog closes, so the refresh afterwards picks up
        /// a license entered there.
        /// </summary>
        private void button_ProductActivation_Click(object sender, EventArgs e)
        {
            m_Form_ProductActivation = new Form_ProductActivation(this.OPC_GUID1, this.OPC_GUID2, this.productName);
            m_Form_ProductActivation.ShowDialog();
            m_Form_ProductActivation.Dispose();
            updateLicenseValue();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button_Update_Click(object sender, EventArgs e)
        {
            updateLicenseValue();
        }
	
		#endregion

        /// <summary>
        /// Rebuilds every row from scratch. A licensed row is green with white text and a demo row
        /// is white with black text, with the selection colors matched so that selecting a row does
        /// not change its look.
        /// </summary>
        private void updateLicenseValue()
        {
            try
            {
                dataGridView_License.Rows.Clear();
                // Rows added afterwards copy the row template, so this enables wrapping for them
                // even though the grid's default style disables it.
                dataGridView_License.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                // All four queries run before any row is added. If one throws, the catch zeroes
                // all four counts and exits.
                licenseMaxCamere1 = BRADATOGenCodeInfoLibrary.BRADATOGenCodeInfo_DLL.GetNumberCamera(this.OPC_GUID1); // OPC
                licenseMaxGateway1 = BRADATOGenCodeInfoLibrary.BRADATOGenCodeInfo_DLL.GetNumberGateway(this.OPC_GUID1); // EMV
                licenseMaxCamere2 = BRADATOGenCodeInfoLibrary.BRADATOGenCodeInfo_DLL.GetNumberCamera(this.OPC_GUID2); // OPC
                licenseMaxGateway2 = BRADATOGenCodeInfoLibrary.BRADATOGenCodeInfo_DLL.GetNumberGateway(this.OPC_GUID2); // EMV
                // EMV counts as licensed when either GUID reports a positive gateway count.
                if (licenseMaxGateway1 > 0 || licenseMaxGateway2 > 0)
                {
                    // EMV OK
                    dataGridView_License.Rows.Add(new object[] { StringEMV, StringEMVproduct, licenseS4SEMV });
                    // Rows.Count - 1 addresses the row just added, because the grid disallows
                    // user-added rows and so has no trailing new-row entry.
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Green;
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionBackColor = Color.Green;
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = Color.White;
                }
                else
                {
                    // EMV Demo
                    dataGridView_License.Rows.Add(new object[] { StringEMV, StringEMVproduct, licenseDemoEMV });
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.BackColor = Color.White;
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Black;
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionBackColor = Color.White;
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = Color.Black;
                }
                
                string strLicense = "";
                // Corporate is licensed on a positive count from OPC_GUID1. The two helpers below
                // query the library again for the same GUID rather than reusing licenseMaxCamere1.
                if (licenseMaxCamere1 > 0)
                {
                    // Corporate OK
                    int licenseMaxCameraLicensed_CORP = this.getLicenseMaxCamereLicensed_CORP();
                    int licenseMaxEventLicensed_CORP = this.getLicenseMaxEventLicensed_CORP();

                    // A value of 99999 from the event helper is shown as "all". For example, 8
                    // cameras give "up to:\n 8 camera(s) and all event(s)", while 10250 gives "0
                    // camera(s) and 250 event(s)".
                    strLicense  = String.Format(
                            this.licenseS4SOPC_CORP,
                            StringOPCServerCorporate,
                            licenseMaxCameraLicensed_CORP,
                            (licenseMaxEventLicensed_CORP == 99999) ? "all" : licenseMaxEventLicensed_CORP.ToString()
                        );

                    dataGridView_License.Rows.Add(new object[] { StringOPCServer, StringOPCServerCorporate, strLicense });
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Green;
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionBackColor = Color.Green;
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = Color.White;
                }
                else
                {
                    // Corporate Demo
                    strLicense = String.Format(
                        this.licenseDemoOPC,
                        StringOPCServerCorporate,
                        licenseMaxCamere1
                    );

                    dataGridView_License.Rows.Add(new object[] { StringOPCServer, StringOPCServerCorporate, strLicense });
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.BackColor = Color.White;
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Black;
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionBackColor = Color.White;
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = Color.Black;
                }

                // Enterprise depends only on the OPC_GUID2 camera count; its gateway count affects
                // only the EMV row.
                if (licenseMaxCamere2 > 0)
                {
                    // Enterprise OK
                    strLicense = String.Format(
                            this.licenseS4SOPC,
                            StringOPCServerEnterprise,
                            licenseMaxCamere2
                        );

                    dataGridView_License.Rows.Add(new object[] { StringOPCServer, StringOPCServerEnterprise, strLicense });
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Green;
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionBackColor = Color.Green;
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = Color.White;
                }
                else
                {
                    // Enterprise Demo
                    strLicense = String.Format(
                        this.licenseDemoOPC,
                        StringOPCServerEnterprise,
                        licenseMaxCamere2
                    );

                    dataGridView_License.Rows.Add(new object[] { StringOPCServer, StringOPCServerEnterprise, strLicense });
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.BackColor = Color.White;
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Black;
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionBackColor = Color.White;
                    dataGridView_License.Rows[dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = Color.Black;
                }

            }
            catch (Exception)
            {
                licenseMaxCamere1 = 0;
                licenseMaxGateway1 = 0;
                licenseMaxCamere2 = 0;
                licenseMaxGateway2 = 0;
                MessageBox.Show(StringVisualCNotInstalled);
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Refreshes both camera fields but returns only the OPC_GUID1 count.
        /// </summary>
        public int getLicenseMaxCamere()
        {
            try
            {
                // Corporate / Enterprise
                licenseMaxCamere1 = BRADATOGenCodeInfoLibrary.BRADATOGenCodeInfo_DLL.GetNumberCamera(this.OPC_GUID1); // OPC
                licenseMaxCamere2 = BRADATOGenCodeInfoLibrary.BRADATOGenCodeInfo_DLL.GetNumberCamera(this.OPC_GUID2); // OPC

                return licenseMaxCamere1;
            }
            catch (Exception)
            {
                MessageBox.Show(StringExceptionLicenseDll);
                Environment.Exit(0);
                // Never reached, since Environment.Exit does not return, but the method needs it
                // to compile.
                return 0;
            }
        }

        public int getLicenseMaxEventLicensed_CORP()
        {
            int retVal = 0;
            
            try
            {
                // Corporate
                licenseMaxCamere1 = BRADATOGenCodeInfoLibrary.BRADATOGenCodeInfo_DLL.GetNumberCamera(this.OPC_GUID1); // OPC
                // Counts up to 10000 mean unlimited events, signalled by 99999. Above 10000 the
                // excess is the event count, so 10250 gives 250. Zero or negative counts also fall
                // into the first branch and return 99999.
                if (licenseMaxCamere1 <= 10000)
                {
                    // => Cameras: 1 --> 10000 => Events: 99999 => 
                    retVal = 99999;
                }
                else
                {
                    // => Cameras: 10001 --> oo => Events: (numCam-10000) --> oo
                    retVal = licenseMaxCamere1 - 10000;
                }

                return retVal;
            }
            catch (Exception)
            {
                MessageBox.Show(StringExceptionLicenseDll);
                Environment.Exit(0);
                return 0;
            }
        }

        public int getLicenseMaxCamereLicensed_CORP()
        {
            int retVal = 0;

            try
            {
                // Corporate
                licenseMaxCamere1 = BRADATOGenCodeInfoLibrary.BRADATOGenCodeInfo_DLL.GetNumberCamera(this.OPC_GUID1); // OPC
                // Mirrors the event helper: counts up to 10000 are returned as cameras, and
                // anything larger returns 0 because the value then encodes events.
                if (licenseMaxCamere1 <= 10000)
                {
                    // => Cameras: 1 --> 10000 => Events: 99999 => 
                    retVal = licenseMaxCamere1;
                }
                else
                {
                    // => Cameras: 10001 --> oo => 0
                    retVal = 0;
                }

                return retVal;
            }
            catch (Exception)
            {
                MessageBox.Show(StringExceptionLicenseDll);
                Environment.Exit(0);
                return 0;
            }
        }


        /// <summary>
        /// Prefers the OPC_GUID1 gateway count when positive. Otherwise it returns the OPC_GUID2
        /// count as is, which may itself be zero or negative.
        /// </summary>
        public int getLicenseEMV()
        {
            try
            {
                licenseMaxGateway1 = BRADATOGenCodeInfoLibrary.BRADATOGenCodeInfo_DLL.GetNumberGateway(this.OPC_GUID1); // EMV
                licenseMaxGateway2 = BRADATOGenCodeInfoLibrary.BRADATOGenCodeInfo_DLL.GetNumberGateway(this.OPC_GUID2); // EMV
                
                int licenseMaxEMV = 0;
                if (licenseMaxGateway1 > 0)
                {
                    licenseMaxEMV = licenseMaxGateway1;
                }
                else
                {
                            licenseMaxEMV = licenseMaxGateway2;
                }
                return licenseMaxEMV;
            }
            catch (Exception)
            {
                MessageBox.Show(StringExceptionLicenseDll);
                Environment.Exit(0);
                return 0;
            }
        }

        #region Event Handlers

        /// <summary>
        /// Runs after the constructor's refresh, so the library is queried again when the form is
        /// first shown.
        /// </summary>
        private void Form_ViewLicense_Load(object sender, EventArgs e)
        {
            updateLicenseValue();
        }

        /// <summary>
        /// Closes and disposes the activation form if one was ever created.
        /// </summary>
        private void Form_ViewLicense_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_Form_ProductActivation != null)
            {
                m_Form_ProductActivation.Close();
                m_Form_ProductActivation.Dispose();
            }
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridView dataGridView_License;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn XProtect;
        private System.Windows.Forms.DataGridViewTextBoxColumn License;
        private System.Windows.Forms.Panel panel_Title;
        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.Button button_ProductActivation;
        private System.Windows.Forms.Button button_Close;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip; base.Dispose disposes the grid, panel and buttons
            // through the form's Controls collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form: a read-only grid with full-row single selection, three columns with
        /// License filling the remaining width, and 40-pixel rows. Every row added by
        /// updateLicenseValue sets its own colors, which override the grid's default cell colors.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ViewLicense));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridView_License = new System.Windows.Forms.DataGridView();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XProtect = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.License = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_Title = new System.Windows.Forms.Panel();
            this.label_Title = new System.Windows.Forms.Label();
            this.button_ProductActivation = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_License)).BeginInit();
            this.panel_Title.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_License
            // 
            this.dataGridView_License.AllowUserToAddRows = false;
            this.dataGridView_License.AllowUserToDeleteRows = false;
            this.dataGridView_License.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_License.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_License.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.dataGridView_License.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridView_License.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_License.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_License.ColumnHeadersHeight = 40;
            this.dataGridView_License.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_License.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Type,
            this.XProtect,
            this.License});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_License.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_License.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridView_License.Location = new System.Drawing.Point(10, 65);
            this.dataGridView_License.MultiSelect = false;
            this.dataGridView_License.Name = "dataGridView_License";
            this.dataGridView_License.ReadOnly = true;
            this.dataGridView_License.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView_License.RowHeadersVisible = false;
            this.dataGridView_License.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dataGridView_License.RowTemplate.Height = 40;
            this.dataGridView_License.RowTemplate.ReadOnly = true;
            this.dataGridView_License.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_License.Size = new System.Drawing.Size(521, 176);
            this.dataGridView_License.TabIndex = 8;
            // 
            // Type
            // 
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            // 
            // XProtect
            // 
            this.XProtect.HeaderText = "XProtect®";
            this.XProtect.Name = "XProtect";
            this.XProtect.ReadOnly = true;
            // 
            // License
            // 
            this.License.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.License.HeaderText = "License";
            this.License.Name = "License";
            this.License.ReadOnly = true;
            // 
            // panel_Title
            // 
            this.panel_Title.BackColor = System.Drawing.Color.White;
            this.panel_Title.Controls.Add(this.label_Title);
            this.panel_Title.Location = new System.Drawing.Point(-2, 6);
            this.panel_Title.Name = "panel_Title";
            this.panel_Title.Size = new System.Drawing.Size(553, 42);
            this.panel_Title.TabIndex = 7;
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label_Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Title.Location = new System.Drawing.Point(9, 9);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(99, 13);
            this.label_Title.TabIndex = 13;
            this.label_Title.Text = "Product License";
            // 
            // button_ProductActivation
            // 
            this.button_ProductActivation.Image = ((System.Drawing.Image)(resources.GetObject("button_ProductActivation.Image")));
            this.button_ProductActivation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_ProductActivation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_ProductActivation.Location = new System.Drawing.Point(10, 247);
            this.button_ProductActivation.Name = "button_ProductActivation";
            this.button_ProductActivation.Size = new System.Drawing.Size(156, 23);
            this.button_ProductActivation.TabIndex = 6;
            this.button_ProductActivation.Text = "Product Activation";
            this.button_ProductActivation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.button_ProductActivation, "Open Product Activation Section");
            this.button_ProductActivation.UseVisualStyleBackColor = true;
            this.button_ProductActivation.Click += new System.EventHandler(this.button_ProductActivation_Click);
            // 
            // button_Close
            // 
            this.button_Close.Image = ((System.Drawing.Image)(resources.GetObject("button_Close.Image")));
            this.button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Close.Location = new System.Drawing.Point(458, 247);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(73, 23);
            this.button_Close.TabIndex = 5;
            this.button_Close.Text = "Close";
            this.button_Close.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.button_Close, "Close");
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // Form_ViewLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 276);
            this.Controls.Add(this.dataGridView_License);
            this.Controls.Add(this.panel_Title);
            this.Controls.Add(this.button_ProductActivation);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ViewLicense";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Product License";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_ViewLicense_FormClosing);
            this.Load += new System.EventHandler(this.Form_ViewLicense_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_License)).EndInit();
            this.panel_Title.ResumeLayout(false);
            this.panel_Title.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
