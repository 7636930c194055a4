namespace OPC_Milestone
{
    partial class About
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.OPC_GUI_label_Title = new System.Windows.Forms.Label();
            this.OPC_GUI_label_Version = new System.Windows.Forms.Label();
            this.EVI_GUI_Label_SDK = new System.Windows.Forms.Label();
            this.OPC_GUI_label_NAME = new System.Windows.Forms.Label();
            this.OPC_GUI_textBox_NAME = new System.Windows.Forms.TextBox();
            this.OPC_GUI_label_DESCRIPTION = new System.Windows.Forms.Label();
            this.OPC_GUI_textBox_DESCRIPTION = new System.Windows.Forms.TextBox();
            this.GUI_Button_License = new System.Windows.Forms.Button();
            this.GUI_Button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // OPC_GUI_label_Title
            // 
            this.OPC_GUI_label_Title.AutoSize = true;
            this.OPC_GUI_label_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.OPC_GUI_label_Title.Location = new System.Drawing.Point(12, 12);
            this.OPC_GUI_label_Title.Name = "OPC_GUI_label_Title";
            this.OPC_GUI_label_Title.Text = "OPC-SERVER Milestone - Corporate";
            // 
            // OPC_GUI_label_Version
            // 
            this.OPC_GUI_label_Version.AutoSize = true;
            this.OPC_GUI_label_Version.Location = new System.Drawing.Point(14, 44);
            this.OPC_GUI_label_Version.Name = "OPC_GUI_label_Version";
            this.OPC_GUI_label_Version.Text = "Version";
            // 
            // EVI_GUI_Label_SDK
            // 
            this.EVI_GUI_Label_SDK.AutoSize = true;
            this.EVI_GUI_Label_SDK.Location = new System.Drawing.Point(14, 66);
            this.EVI_GUI_Label_SDK.Name = "EVI_GUI_Label_SDK";
            this.EVI_GUI_Label_SDK.Text = "SDK";
            // 
            // OPC_GUI_label_NAME
            // 
            this.OPC_GUI_label_NAME.AutoSize = true;
            this.OPC_GUI_label_NAME.Location = new System.Drawing.Point(14, 98);
            this.OPC_GUI_label_NAME.Name = "OPC_GUI_label_NAME";
            this.OPC_GUI_label_NAME.Text = "OPC Name:";
            // 
            // OPC_GUI_textBox_NAME
            // 
            this.OPC_GUI_textBox_NAME.Location = new System.Drawing.Point(110, 95);
            this.OPC_GUI_textBox_NAME.Name = "OPC_GUI_textBox_NAME";
            this.OPC_GUI_textBox_NAME.ReadOnly = true;
            this.OPC_GUI_textBox_NAME.Size = new System.Drawing.Size(300, 20);
            // 
            // OPC_GUI_label_DESCRIPTION
            // 
            this.OPC_GUI_label_DESCRIPTION.AutoSize = true;
            this.OPC_GUI_label_DESCRIPTION.Location = new System.Drawing.Point(14, 128);
            this.OPC_GUI_label_DESCRIPTION.Name = "OPC_GUI_label_DESCRIPTION";
            this.OPC_GUI_label_DESCRIPTION.Text = "OPC Description:";
            // 
            // OPC_GUI_textBox_DESCRIPTION
            // 
            this.OPC_GUI_textBox_DESCRIPTION.Location = new System.Drawing.Point(110, 125);
            this.OPC_GUI_textBox_DESCRIPTION.Name = "OPC_GUI_textBox_DESCRIPTION";
            this.OPC_GUI_textBox_DESCRIPTION.ReadOnly = true;
            this.OPC_GUI_textBox_DESCRIPTION.Size = new System.Drawing.Size(300, 20);
            // 
            // GUI_Button_License
            // 
            this.GUI_Button_License.Location = new System.Drawing.Point(214, 165);
            this.GUI_Button_License.Name = "GUI_Button_License";
            this.GUI_Button_License.Size = new System.Drawing.Size(100, 28);
            this.GUI_Button_License.Text = "License";
            this.GUI_Button_License.Click += new System.EventHandler(this.GUI_Button_License_Click);
            // 
            // GUI_Button_Close
            // 
            this.GUI_Button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.GUI_Button_Close.Location = new System.Drawing.Point(320, 165);
            this.GUI_Button_Close.Name = "GUI_Button_Close";
            this.GUI_Button_Close.Size = new System.Drawing.Size(90, 28);
            this.GUI_Button_Close.Text = "Close";
            this.GUI_Button_Close.Click += new System.EventHandler(this.GUI_Button_Close_Click);
            // 
            // About
            // 
            this.CancelButton = this.GUI_Button_Close;
            this.ClientSize = new System.Drawing.Size(424, 205);
            this.Controls.Add(this.OPC_GUI_label_Title);
            this.Controls.Add(this.OPC_GUI_label_Version);
            this.Controls.Add(this.EVI_GUI_Label_SDK);
            this.Controls.Add(this.OPC_GUI_label_NAME);
            this.Controls.Add(this.OPC_GUI_textBox_NAME);
            this.Controls.Add(this.OPC_GUI_label_DESCRIPTION);
            this.Controls.Add(this.OPC_GUI_textBox_DESCRIPTION);
            this.Controls.Add(this.GUI_Button_License);
            this.Controls.Add(this.GUI_Button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label OPC_GUI_label_Title;
        public System.Windows.Forms.Label OPC_GUI_label_Version;
        public System.Windows.Forms.Label EVI_GUI_Label_SDK;
        private System.Windows.Forms.Label OPC_GUI_label_NAME;
        public System.Windows.Forms.TextBox OPC_GUI_textBox_NAME;
        private System.Windows.Forms.Label OPC_GUI_label_DESCRIPTION;
        public System.Windows.Forms.TextBox OPC_GUI_textBox_DESCRIPTION;
        private System.Windows.Forms.Button GUI_Button_License;
        private System.Windows.Forms.Button GUI_Button_Close;
    }
}
