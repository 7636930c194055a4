namespace OPC_Milestone
{
    partial class SystemConfiguration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemConfiguration));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.OPC_GUI_textBox_PathName = new System.Windows.Forms.TextBox();
            this.OPC_GUI_groupBoxOPC_Property = new System.Windows.Forms.GroupBox();
            this.OPC_GUI_textBox_DESCRIPTION = new System.Windows.Forms.TextBox();
            this.OPC_GUI_textBox_NAME = new System.Windows.Forms.TextBox();
            this.OPC_GUI_label_OPC_Description = new System.Windows.Forms.Label();
            this.OPC_GUI_label_NAME = new System.Windows.Forms.Label();
            this.GUI_panel_Title = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.OPC_GUI_label_Company = new System.Windows.Forms.Label();
            this.OPC_GUI_label_Title = new System.Windows.Forms.Label();
            this.OPC_GUI_label_Product = new System.Windows.Forms.Label();
            this.GUI_Button_Close = new System.Windows.Forms.Button();
            this.OPC_GUI_groupBox_SystemProperty = new System.Windows.Forms.GroupBox();
            this.OPC_GUI_textBox_IP_ADDRESS = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.OPC_GUI_textBox_HOST_NAME = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.GUI_button_DisableServerDetector = new System.Windows.Forms.Button();
            this.GUI_button_EnableServerDetector = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.GUI_pictureBox_Status_Disconnection_Host_Server = new System.Windows.Forms.PictureBox();
            this.GUI_pictureBox_Status_Connection_Host_Server = new System.Windows.Forms.PictureBox();
            this.OPC_GUI_numericUpDown_Port = new System.Windows.Forms.NumericUpDown();
            this.OPC_GUI_numericUpDownID_DETECTOR = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            this.OPC_GUI_groupBoxOPC_Property.SuspendLayout();
            this.GUI_panel_Title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.OPC_GUI_groupBox_SystemProperty.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_pictureBox_Status_Disconnection_Host_Server)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_pictureBox_Status_Connection_Host_Server)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OPC_GUI_numericUpDown_Port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OPC_GUI_numericUpDownID_DETECTOR)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.OPC_GUI_textBox_PathName);
            this.groupBox1.Location = new System.Drawing.Point(7, 273);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(396, 110);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Configuration File -- Execution Path:";
            // 
            // OPC_GUI_textBox_PathName
            // 
            this.OPC_GUI_textBox_PathName.BackColor = System.Drawing.SystemColors.Control;
            this.OPC_GUI_textBox_PathName.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OPC_GUI_textBox_PathName.Location = new System.Drawing.Point(11, 31);
            this.OPC_GUI_textBox_PathName.Multiline = true;
            this.OPC_GUI_textBox_PathName.Name = "OPC_GUI_textBox_PathName";
            this.OPC_GUI_textBox_PathName.ReadOnly = true;
            this.OPC_GUI_textBox_PathName.Size = new System.Drawing.Size(379, 73);
            this.OPC_GUI_textBox_PathName.TabIndex = 17;
            // 
            // OPC_GUI_groupBoxOPC_Property
            // 
            this.OPC_GUI_groupBoxOPC_Property.Controls.Add(this.OPC_GUI_textBox_DESCRIPTION);
            this.OPC_GUI_groupBoxOPC_Property.Controls.Add(this.OPC_GUI_textBox_NAME);
            this.OPC_GUI_groupBoxOPC_Property.Controls.Add(this.OPC_GUI_label_OPC_Description);
            this.OPC_GUI_groupBoxOPC_Property.Controls.Add(this.OPC_GUI_label_NAME);
            this.OPC_GUI_groupBoxOPC_Property.Location = new System.Drawing.Point(12, 104);
            this.OPC_GUI_groupBoxOPC_Property.Name = "OPC_GUI_groupBoxOPC_Property";
            this.OPC_GUI_groupBoxOPC_Property.Size = new System.Drawing.Size(391, 87);
            this.OPC_GUI_groupBoxOPC_Property.TabIndex = 23;
            this.OPC_GUI_groupBoxOPC_Property.TabStop = false;
            this.OPC_GUI_groupBoxOPC_Property.Text = "OPC -- Property";
            // 
            // OPC_GUI_textBox_DESCRIPTION
            // 
            this.OPC_GUI_textBox_DESCRIPTION.Location = new System.Drawing.Point(80, 44);
            this.OPC_GUI_textBox_DESCRIPTION.Multiline = true;
            this.OPC_GUI_textBox_DESCRIPTION.Name = "OPC_GUI_textBox_DESCRIPTION";
            this.OPC_GUI_textBox_DESCRIPTION.ReadOnly = true;
            this.OPC_GUI_textBox_DESCRIPTION.Size = new System.Drawing.Size(305, 37);
            this.OPC_GUI_textBox_DESCRIPTION.TabIndex = 11;
            // 
            // OPC_GUI_textBox_NAME
            // 
            this.OPC_GUI_textBox_NAME.Location = new System.Drawing.Point(80, 20);
            this.OPC_GUI_textBox_NAME.Name = "OPC_GUI_textBox_NAME";
            this.OPC_GUI_textBox_NAME.ReadOnly = true;
            this.OPC_GUI_textBox_NAME.Size = new System.Drawing.Size(305, 20);
            this.OPC_GUI_textBox_NAME.TabIndex = 10;
            // 
            // OPC_GUI_label_OPC_Description
            // 
            this.OPC_GUI_label_OPC_Description.AutoSize = true;
            this.OPC_GUI_label_OPC_Description.Location = new System.Drawing.Point(6, 47);
            this.OPC_GUI_label_OPC_Description.Name = "OPC_GUI_label_OPC_Description";
            this.OPC_GUI_label_OPC_Description.Size = new System.Drawing.Size(63, 13);
            this.OPC_GUI_label_OPC_Description.TabIndex = 9;
            this.OPC_GUI_label_OPC_Description.Text = "Description:";
            // 
            // OPC_GUI_label_NAME
            // 
            this.OPC_GUI_label_NAME.AutoSize = true;
            this.OPC_GUI_label_NAME.Location = new System.Drawing.Point(8, 20);
            this.OPC_GUI_label_NAME.Name = "OPC_GUI_label_NAME";
            this.OPC_GUI_label_NAME.Size = new System.Drawing.Size(38, 13);
            this.OPC_GUI_label_NAME.TabIndex = 8;
            this.OPC_GUI_label_NAME.Text = "Name:";
            // 
            // GUI_panel_Title
            // 
            this.GUI_panel_Title.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GUI_panel_Title.BackgroundImage")));
            this.GUI_panel_Title.Controls.Add(this.pictureBox1);
            this.GUI_panel_Title.Controls.Add(this.button1);
            this.GUI_panel_Title.Controls.Add(this.OPC_GUI_label_Company);
            this.GUI_panel_Title.Controls.Add(this.OPC_GUI_label_Title);
            this.GUI_panel_Title.Controls.Add(this.OPC_GUI_label_Product);
            this.GUI_panel_Title.Location = new System.Drawing.Point(0, 1);
            this.GUI_panel_Title.Name = "GUI_panel_Title";
            this.GUI_panel_Title.Size = new System.Drawing.Size(420, 86);
            this.GUI_panel_Title.TabIndex = 25;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(21, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(322, 11);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 29;
            this.button1.Text = "Save";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // OPC_GUI_label_Company
            // 
            this.OPC_GUI_label_Company.AutoSize = true;
            this.OPC_GUI_label_Company.BackColor = System.Drawing.Color.Transparent;
            this.OPC_GUI_label_Company.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OPC_GUI_label_Company.ForeColor = System.Drawing.Color.White;
            this.OPC_GUI_label_Company.Location = new System.Drawing.Point(83, 9);
            this.OPC_GUI_label_Company.Name = "OPC_GUI_label_Company";
            this.OPC_GUI_label_Company.Size = new System.Drawing.Size(27, 14);
            this.OPC_GUI_label_Company.TabIndex = 1;
            this.OPC_GUI_label_Company.Text = "BRADATO";
            // 
            // OPC_GUI_label_Title
            // 
            this.OPC_GUI_label_Title.AutoSize = true;
            this.OPC_GUI_label_Title.BackColor = System.Drawing.Color.Transparent;
            this.OPC_GUI_label_Title.Font = new System.Drawing.Font("Arial", 18F);
            this.OPC_GUI_label_Title.ForeColor = System.Drawing.Color.White;
            this.OPC_GUI_label_Title.Location = new System.Drawing.Point(97, 50);
            this.OPC_GUI_label_Title.Name = "OPC_GUI_label_Title";
            this.OPC_GUI_label_Title.Size = new System.Drawing.Size(114, 27);
            this.OPC_GUI_label_Title.TabIndex = 1;
            this.OPC_GUI_label_Title.Text = "Milestone";
            // 
            // OPC_GUI_label_Product
            // 
            this.OPC_GUI_label_Product.AutoSize = true;
            this.OPC_GUI_label_Product.BackColor = System.Drawing.Color.Transparent;
            this.OPC_GUI_label_Product.Font = new System.Drawing.Font("Arial", 18F);
            this.OPC_GUI_label_Product.ForeColor = System.Drawing.Color.White;
            this.OPC_GUI_label_Product.Location = new System.Drawing.Point(79, 24);
            this.OPC_GUI_label_Product.Name = "OPC_GUI_label_Product";
            this.OPC_GUI_label_Product.Size = new System.Drawing.Size(169, 27);
            this.OPC_GUI_label_Product.TabIndex = 0;
            this.OPC_GUI_label_Product.Text = "OPC-SERVER";
            // 
            // GUI_Button_Close
            // 
            this.GUI_Button_Close.Image = ((System.Drawing.Image)(resources.GetObject("GUI_Button_Close.Image")));
            this.GUI_Button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GUI_Button_Close.Location = new System.Drawing.Point(328, 389);
            this.GUI_Button_Close.Name = "GUI_Button_Close";
            this.GUI_Button_Close.Size = new System.Drawing.Size(75, 23);
            this.GUI_Button_Close.TabIndex = 26;
            this.GUI_Button_Close.Text = "Close";
            this.GUI_Button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.GUI_Button_Close.UseVisualStyleBackColor = true;
            this.GUI_Button_Close.Click += new System.EventHandler(this.GUI_Button_Close_Click);
            // 
            // OPC_GUI_groupBox_SystemProperty
            // 
            this.OPC_GUI_groupBox_SystemProperty.Controls.Add(this.OPC_GUI_textBox_IP_ADDRESS);
            this.OPC_GUI_groupBox_SystemProperty.Controls.Add(this.label2);
            this.OPC_GUI_groupBox_SystemProperty.Controls.Add(this.OPC_GUI_textBox_HOST_NAME);
            this.OPC_GUI_groupBox_SystemProperty.Controls.Add(this.label1);
            this.OPC_GUI_groupBox_SystemProperty.Location = new System.Drawing.Point(7, 197);
            this.OPC_GUI_groupBox_SystemProperty.Name = "OPC_GUI_groupBox_SystemProperty";
            this.OPC_GUI_groupBox_SystemProperty.Size = new System.Drawing.Size(396, 70);
            this.OPC_GUI_groupBox_SystemProperty.TabIndex = 27;
            this.OPC_GUI_groupBox_SystemProperty.TabStop = false;
            this.OPC_GUI_groupBox_SystemProperty.Text = "SYSTEM -- Property";
            // 
            // OPC_GUI_textBox_IP_ADDRESS
            // 
            this.OPC_GUI_textBox_IP_ADDRESS.Location = new System.Drawing.Point(80, 40);
            this.OPC_GUI_textBox_IP_ADDRESS.Name = "OPC_GUI_textBox_IP_ADDRESS";
            this.OPC_GUI_textBox_IP_ADDRESS.ReadOnly = true;
            this.OPC_GUI_textBox_IP_ADDRESS.Size = new System.Drawing.Size(310, 20);
            this.OPC_GUI_textBox_IP_ADDRESS.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "IP Address:";
            // 
            // OPC_GUI_textBox_HOST_NAME
            // 
            this.OPC_GUI_textBox_HOST_NAME.Location = new System.Drawing.Point(80, 17);
            this.OPC_GUI_textBox_HOST_NAME.Name = "OPC_GUI_textBox_HOST_NAME";
            this.OPC_GUI_textBox_HOST_NAME.ReadOnly = true;
            this.OPC_GUI_textBox_HOST_NAME.Size = new System.Drawing.Size(310, 20);
            this.OPC_GUI_textBox_HOST_NAME.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Host Name:";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(0, 440);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(260, 25);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "DETECTOR --Property";
            this.groupBox2.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.GUI_button_DisableServerDetector);
            this.groupBox3.Controls.Add(this.GUI_button_EnableServerDetector);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.GUI_pictureBox_Status_Disconnection_Host_Server);
            this.groupBox3.Controls.Add(this.GUI_pictureBox_Status_Connection_Host_Server);
            this.groupBox3.Controls.Add(this.OPC_GUI_numericUpDown_Port);
            this.groupBox3.Controls.Add(this.OPC_GUI_numericUpDownID_DETECTOR);
            this.groupBox3.Location = new System.Drawing.Point(18, 389);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(243, 124);
            this.groupBox3.TabIndex = 39;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Server";
            this.groupBox3.Visible = false;
            // 
            // GUI_button_DisableServerDetector
            // 
            this.GUI_button_DisableServerDetector.Image = ((System.Drawing.Image)(resources.GetObject("GUI_button_DisableServerDetector.Image")));
            this.GUI_button_DisableServerDetector.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GUI_button_DisableServerDetector.Location = new System.Drawing.Point(113, 85);
            this.GUI_button_DisableServerDetector.Name = "GUI_button_DisableServerDetector";
            this.GUI_button_DisableServerDetector.Size = new System.Drawing.Size(75, 28);
            this.GUI_button_DisableServerDetector.TabIndex = 39;
            this.GUI_button_DisableServerDetector.Text = "Disable";
            this.GUI_button_DisableServerDetector.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.GUI_button_DisableServerDetector.UseVisualStyleBackColor = true;
            this.GUI_button_DisableServerDetector.Visible = false;
            this.GUI_button_DisableServerDetector.Click += new System.EventHandler(this.GUI_button_DisableServerDetector_Click);
            // 
            // GUI_button_EnableServerDetector
            // 
            this.GUI_button_EnableServerDetector.Image = ((System.Drawing.Image)(resources.GetObject("GUI_button_EnableServerDetector.Image")));
            this.GUI_button_EnableServerDetector.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GUI_button_EnableServerDetector.Location = new System.Drawing.Point(22, 85);
            this.GUI_button_EnableServerDetector.Name = "GUI_button_EnableServerDetector";
            this.GUI_button_EnableServerDetector.Size = new System.Drawing.Size(75, 28);
            this.GUI_button_EnableServerDetector.TabIndex = 38;
            this.GUI_button_EnableServerDetector.Text = "Enable";
            this.GUI_button_EnableServerDetector.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.GUI_button_EnableServerDetector.UseVisualStyleBackColor = true;
            this.GUI_button_EnableServerDetector.Visible = false;
            this.GUI_button_EnableServerDetector.Click += new System.EventHandler(this.GUI_button_EnableServerDetector_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(67, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Server Port:";
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(67, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "ID:";
            this.label4.Visible = false;
            // 
            // GUI_pictureBox_Status_Disconnection_Host_Server
            // 
            this.GUI_pictureBox_Status_Disconnection_Host_Server.Image = ((System.Drawing.Image)(resources.GetObject("GUI_pictureBox_Status_Disconnection_Host_Server.Image")));
            this.GUI_pictureBox_Status_Disconnection_Host_Server.Location = new System.Drawing.Point(11, 44);
            this.GUI_pictureBox_Status_Disconnection_Host_Server.Name = "GUI_pictureBox_Status_Disconnection_Host_Server";
            this.GUI_pictureBox_Status_Disconnection_Host_Server.Size = new System.Drawing.Size(16, 16);
            this.GUI_pictureBox_Status_Disconnection_Host_Server.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.GUI_pictureBox_Status_Disconnection_Host_Server.TabIndex = 37;
            this.GUI_pictureBox_Status_Disconnection_Host_Server.TabStop = false;
            this.GUI_pictureBox_Status_Disconnection_Host_Server.Visible = false;
            // 
            // GUI_pictureBox_Status_Connection_Host_Server
            // 
            this.GUI_pictureBox_Status_Connection_Host_Server.Image = ((System.Drawing.Image)(resources.GetObject("GUI_pictureBox_Status_Connection_Host_Server.Image")));
            this.GUI_pictureBox_Status_Connection_Host_Server.Location = new System.Drawing.Point(13, 23);
            this.GUI_pictureBox_Status_Connection_Host_Server.Name = "GUI_pictureBox_Status_Connection_Host_Server";
            this.GUI_pictureBox_Status_Connection_Host_Server.Size = new System.Drawing.Size(16, 16);
            this.GUI_pictureBox_Status_Connection_Host_Server.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.GUI_pictureBox_Status_Connection_Host_Server.TabIndex = 35;
            this.GUI_pictureBox_Status_Connection_Host_Server.TabStop = false;
            this.GUI_pictureBox_Status_Connection_Host_Server.Visible = false;
            // 
            // OPC_GUI_numericUpDown_Port
            // 
            this.OPC_GUI_numericUpDown_Port.Location = new System.Drawing.Point(136, 19);
            this.OPC_GUI_numericUpDown_Port.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.OPC_GUI_numericUpDown_Port.Name = "OPC_GUI_numericUpDown_Port";
            this.OPC_GUI_numericUpDown_Port.Size = new System.Drawing.Size(89, 20);
            this.OPC_GUI_numericUpDown_Port.TabIndex = 17;
            this.OPC_GUI_numericUpDown_Port.Visible = false;
            // 
            // OPC_GUI_numericUpDownID_DETECTOR
            // 
            this.OPC_GUI_numericUpDownID_DETECTOR.Location = new System.Drawing.Point(136, 44);
            this.OPC_GUI_numericUpDownID_DETECTOR.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.OPC_GUI_numericUpDownID_DETECTOR.Name = "OPC_GUI_numericUpDownID_DETECTOR";
            this.OPC_GUI_numericUpDownID_DETECTOR.Size = new System.Drawing.Size(89, 20);
            this.OPC_GUI_numericUpDownID_DETECTOR.TabIndex = 15;
            this.OPC_GUI_numericUpDownID_DETECTOR.Visible = false;
            // 
            // SystemConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 423);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.OPC_GUI_groupBox_SystemProperty);
            this.Controls.Add(this.GUI_Button_Close);
            this.Controls.Add(this.GUI_panel_Title);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.OPC_GUI_groupBoxOPC_Property);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemConfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OPC-Milestone -- System Information";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.OPC_GUI_groupBoxOPC_Property.ResumeLayout(false);
            this.OPC_GUI_groupBoxOPC_Property.PerformLayout();
            this.GUI_panel_Title.ResumeLayout(false);
            this.GUI_panel_Title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.OPC_GUI_groupBox_SystemProperty.ResumeLayout(false);
            this.OPC_GUI_groupBox_SystemProperty.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_pictureBox_Status_Disconnection_Host_Server)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_pictureBox_Status_Connection_Host_Server)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OPC_GUI_numericUpDown_Port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OPC_GUI_numericUpDownID_DETECTOR)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.TextBox OPC_GUI_textBox_PathName;
        private System.Windows.Forms.GroupBox OPC_GUI_groupBoxOPC_Property;
        public System.Windows.Forms.TextBox OPC_GUI_textBox_DESCRIPTION;
        public System.Windows.Forms.TextBox OPC_GUI_textBox_NAME;
        private System.Windows.Forms.Label OPC_GUI_label_OPC_Description;
        private System.Windows.Forms.Label OPC_GUI_label_NAME;
        private System.Windows.Forms.Panel GUI_panel_Title;
        private System.Windows.Forms.Label OPC_GUI_label_Company;
        private System.Windows.Forms.Label OPC_GUI_label_Title;
        private System.Windows.Forms.Label OPC_GUI_label_Product;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button GUI_Button_Close;
        private System.Windows.Forms.GroupBox OPC_GUI_groupBox_SystemProperty;
        public System.Windows.Forms.TextBox OPC_GUI_textBox_IP_ADDRESS;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox OPC_GUI_textBox_HOST_NAME;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.NumericUpDown OPC_GUI_numericUpDownID_DETECTOR;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.NumericUpDown OPC_GUI_numericUpDown_Port;
        public System.Windows.Forms.PictureBox GUI_pictureBox_Status_Disconnection_Host_Server;
        public System.Windows.Forms.PictureBox GUI_pictureBox_Status_Connection_Host_Server;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button GUI_button_DisableServerDetector;
        private System.Windows.Forms.Button GUI_button_EnableServerDetector;
    }
}
