namespace OPC_Milestone
{
    partial class Form_ConnectionParameters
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
            this.label_ReconnectionFrequency = new System.Windows.Forms.Label();
            this.numericUpDownReconnectionFrequency = new System.Windows.Forms.NumericUpDown();
            this.label_SystemUpdate = new System.Windows.Forms.Label();
            this.numericUpDownSystemUpdate = new System.Windows.Forms.NumericUpDown();
            this.label_AutomaticCommandReset = new System.Windows.Forms.Label();
            this.numericUpDownAutomaticCommandReset = new System.Windows.Forms.NumericUpDown();
            this.label_DetailLOG = new System.Windows.Forms.Label();
            this.comboBox_DetailLOG = new System.Windows.Forms.ComboBox();
            this.label_Delimiter = new System.Windows.Forms.Label();
            this.textBox_Delimiter_Export_CSV_file = new System.Windows.Forms.TextBox();
            this.checkBox_Export_Full = new System.Windows.Forms.CheckBox();
            this.label_Filters = new System.Windows.Forms.Label();
            this.checkBox_TriggerEvent = new System.Windows.Forms.CheckBox();
            this.checkBox_RecordingServer = new System.Windows.Forms.CheckBox();
            this.checkBox_Camera = new System.Windows.Forms.CheckBox();
            this.checkBox_Input = new System.Windows.Forms.CheckBox();
            this.checkBox_Microphone = new System.Windows.Forms.CheckBox();
            this.checkBox_Output = new System.Windows.Forms.CheckBox();
            this.checkBox_Speaker = new System.Windows.Forms.CheckBox();
            this.label_CameraEvents = new System.Windows.Forms.Label();
            this.checkBox_Camera_Recording = new System.Windows.Forms.CheckBox();
            this.checkBox_Camera_Motion = new System.Windows.Forms.CheckBox();
            this.checkBox_Camera_Ptz = new System.Windows.Forms.CheckBox();
            this.label_Gateway_ID = new System.Windows.Forms.Label();
            this.numericUpDown_Gateway_ID = new System.Windows.Forms.NumericUpDown();
            this.label_Gateway_Description = new System.Windows.Forms.Label();
            this.textBox_Gateway_Description = new System.Windows.Forms.TextBox();
            this.label_Gateway_AddressType = new System.Windows.Forms.Label();
            this.comboBox_Gateway_AddressType = new System.Windows.Forms.ComboBox();
            this.label_Gateway_IP = new System.Windows.Forms.Label();
            this.textBox_Gateway_IP = new System.Windows.Forms.TextBox();
            this.label_Gateway_User = new System.Windows.Forms.Label();
            this.textBox_Gateway_User = new System.Windows.Forms.TextBox();
            this.label_Gateway_Password = new System.Windows.Forms.Label();
            this.textBox_Gateway_Password = new System.Windows.Forms.TextBox();
            this.checkBox_AutoAlignment = new System.Windows.Forms.CheckBox();
            this.dataGridView_RecordingServer = new System.Windows.Forms.DataGridView();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.Column_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Enabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RecordingServer)).BeginInit();
            this.SuspendLayout();
            // 
            // Column_ID
            // 
            this.Column_ID.HeaderText = "ID";
            this.Column_ID.Name = "Column_ID";
            this.Column_ID.ReadOnly = true;
            this.Column_ID.Width = 50;
            // 
            // Column_Description
            // 
            this.Column_Description.HeaderText = "Description";
            this.Column_Description.Name = "Column_Description";
            this.Column_Description.ReadOnly = true;
            this.Column_Description.Width = 170;
            // 
            // Column_Enabled
            // 
            this.Column_Enabled.HeaderText = "Enabled";
            this.Column_Enabled.Name = "Column_Enabled";
            this.Column_Enabled.Width = 60;
            // 
            // label_ReconnectionFrequency
            // 
            this.label_ReconnectionFrequency.Name = "label_ReconnectionFrequency";
            this.label_ReconnectionFrequency.Location = new System.Drawing.Point(12, 15);
            this.label_ReconnectionFrequency.AutoSize = true;
            this.label_ReconnectionFrequency.Text = "Reconnection frequency [s]";
            // 
            // numericUpDownReconnectionFrequency
            // 
            this.numericUpDownReconnectionFrequency.Name = "numericUpDownReconnectionFrequency";
            this.numericUpDownReconnectionFrequency.Location = new System.Drawing.Point(200, 12);
            this.numericUpDownReconnectionFrequency.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownReconnectionFrequency.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownReconnectionFrequency.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownReconnectionFrequency.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownReconnectionFrequency.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // label_SystemUpdate
            // 
            this.label_SystemUpdate.Name = "label_SystemUpdate";
            this.label_SystemUpdate.Location = new System.Drawing.Point(12, 43);
            this.label_SystemUpdate.AutoSize = true;
            this.label_SystemUpdate.Text = "System status update [ms]";
            // 
            // numericUpDownSystemUpdate
            // 
            this.numericUpDownSystemUpdate.Name = "numericUpDownSystemUpdate";
            this.numericUpDownSystemUpdate.Location = new System.Drawing.Point(200, 40);
            this.numericUpDownSystemUpdate.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownSystemUpdate.Minimum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericUpDownSystemUpdate.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownSystemUpdate.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownSystemUpdate.Value = new decimal(new int[] { 500, 0, 0, 0 });
            // 
            // label_AutomaticCommandReset
            // 
            this.label_AutomaticCommandReset.Name = "label_AutomaticCommandReset";
            this.label_AutomaticCommandReset.Location = new System.Drawing.Point(12, 71);
            this.label_AutomaticCommandReset.AutoSize = true;
            this.label_AutomaticCommandReset.Text = "Automatic command reset [s]";
            // 
            // numericUpDownAutomaticCommandReset
            // 
            this.numericUpDownAutomaticCommandReset.Name = "numericUpDownAutomaticCommandReset";
            this.numericUpDownAutomaticCommandReset.Location = new System.Drawing.Point(200, 68);
            this.numericUpDownAutomaticCommandReset.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownAutomaticCommandReset.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownAutomaticCommandReset.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDownAutomaticCommandReset.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownAutomaticCommandReset.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label_DetailLOG
            // 
            this.label_DetailLOG.Name = "label_DetailLOG";
            this.label_DetailLOG.Location = new System.Drawing.Point(12, 99);
            this.label_DetailLOG.AutoSize = true;
            this.label_DetailLOG.Text = "Level of LOG detail";
            // 
            // comboBox_DetailLOG
            // 
            this.comboBox_DetailLOG.Name = "comboBox_DetailLOG";
            this.comboBox_DetailLOG.Location = new System.Drawing.Point(200, 96);
            this.comboBox_DetailLOG.Size = new System.Drawing.Size(100, 21);
            this.comboBox_DetailLOG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label_Delimiter
            // 
            this.label_Delimiter.Name = "label_Delimiter";
            this.label_Delimiter.Location = new System.Drawing.Point(12, 127);
            this.label_Delimiter.AutoSize = true;
            this.label_Delimiter.Text = "CSV export delimiter";
            // 
            // textBox_Delimiter_Export_CSV_file
            // 
            this.textBox_Delimiter_Export_CSV_file.Name = "textBox_Delimiter_Export_CSV_file";
            this.textBox_Delimiter_Export_CSV_file.Location = new System.Drawing.Point(200, 124);
            this.textBox_Delimiter_Export_CSV_file.Size = new System.Drawing.Size(30, 20);
            // 
            // checkBox_Export_Full
            // 
            this.checkBox_Export_Full.Name = "checkBox_Export_Full";
            this.checkBox_Export_Full.Location = new System.Drawing.Point(12, 152);
            this.checkBox_Export_Full.AutoSize = true;
            this.checkBox_Export_Full.Text = "Full export file";
            // 
            // label_Filters
            // 
            this.label_Filters.Name = "label_Filters";
            this.label_Filters.Location = new System.Drawing.Point(12, 185);
            this.label_Filters.AutoSize = true;
            this.label_Filters.Text = "Items displayed:";
            // 
            // checkBox_TriggerEvent
            // 
            this.checkBox_TriggerEvent.Name = "checkBox_TriggerEvent";
            this.checkBox_TriggerEvent.Location = new System.Drawing.Point(12, 205);
            this.checkBox_TriggerEvent.AutoSize = true;
            this.checkBox_TriggerEvent.Text = "Trigger Event";
            this.checkBox_TriggerEvent.CheckedChanged += new System.EventHandler(this.checkBox_Filter_CheckedChanged);
            // 
            // checkBox_RecordingServer
            // 
            this.checkBox_RecordingServer.Name = "checkBox_RecordingServer";
            this.checkBox_RecordingServer.Location = new System.Drawing.Point(130, 205);
            this.checkBox_RecordingServer.AutoSize = true;
            this.checkBox_RecordingServer.Text = "Recording Server";
            this.checkBox_RecordingServer.CheckedChanged += new System.EventHandler(this.checkBox_Filter_CheckedChanged);
            // 
            // checkBox_Camera
            // 
            this.checkBox_Camera.Name = "checkBox_Camera";
            this.checkBox_Camera.Location = new System.Drawing.Point(12, 228);
            this.checkBox_Camera.AutoSize = true;
            this.checkBox_Camera.Text = "Camera";
            this.checkBox_Camera.CheckedChanged += new System.EventHandler(this.checkBox_Filter_CheckedChanged);
            // 
            // checkBox_Input
            // 
            this.checkBox_Input.Name = "checkBox_Input";
            this.checkBox_Input.Location = new System.Drawing.Point(130, 228);
            this.checkBox_Input.AutoSize = true;
            this.checkBox_Input.Text = "Input";
            // 
            // checkBox_Microphone
            // 
            this.checkBox_Microphone.Name = "checkBox_Microphone";
            this.checkBox_Microphone.Location = new System.Drawing.Point(250, 228);
            this.checkBox_Microphone.AutoSize = true;
            this.checkBox_Microphone.Text = "Microphone";
            // 
            // checkBox_Output
            // 
            this.checkBox_Output.Name = "checkBox_Output";
            this.checkBox_Output.Location = new System.Drawing.Point(12, 251);
            this.checkBox_Output.AutoSize = true;
            this.checkBox_Output.Text = "Output";
            // 
            // checkBox_Speaker
            // 
            this.checkBox_Speaker.Name = "checkBox_Speaker";
            this.checkBox_Speaker.Location = new System.Drawing.Point(130, 251);
            this.checkBox_Speaker.AutoSize = true;
            this.checkBox_Speaker.Text = "Speaker";
            // 
            // label_CameraEvents
            // 
            this.label_CameraEvents.Name = "label_CameraEvents";
            this.label_CameraEvents.Location = new System.Drawing.Point(12, 280);
            this.label_CameraEvents.AutoSize = true;
            this.label_CameraEvents.Text = "Camera events:";
            // 
            // checkBox_Camera_Recording
            // 
            this.checkBox_Camera_Recording.Name = "checkBox_Camera_Recording";
            this.checkBox_Camera_Recording.Location = new System.Drawing.Point(12, 300);
            this.checkBox_Camera_Recording.AutoSize = true;
            this.checkBox_Camera_Recording.Text = "Recording";
            // 
            // checkBox_Camera_Motion
            // 
            this.checkBox_Camera_Motion.Name = "checkBox_Camera_Motion";
            this.checkBox_Camera_Motion.Location = new System.Drawing.Point(130, 300);
            this.checkBox_Camera_Motion.AutoSize = true;
            this.checkBox_Camera_Motion.Text = "Motion";
            // 
            // checkBox_Camera_Ptz
            // 
            this.checkBox_Camera_Ptz.Name = "checkBox_Camera_Ptz";
            this.checkBox_Camera_Ptz.Location = new System.Drawing.Point(250, 300);
            this.checkBox_Camera_Ptz.AutoSize = true;
            this.checkBox_Camera_Ptz.Text = "PTZ";
            // 
            // label_Gateway_ID
            // 
            this.label_Gateway_ID.Name = "label_Gateway_ID";
            this.label_Gateway_ID.Location = new System.Drawing.Point(400, 15);
            this.label_Gateway_ID.AutoSize = true;
            this.label_Gateway_ID.Text = "Gateway ID";
            // 
            // numericUpDown_Gateway_ID
            // 
            this.numericUpDown_Gateway_ID.Name = "numericUpDown_Gateway_ID";
            this.numericUpDown_Gateway_ID.Location = new System.Drawing.Point(520, 12);
            this.numericUpDown_Gateway_ID.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown_Gateway_ID.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Gateway_ID.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown_Gateway_ID.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Gateway_ID.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_Gateway_Description
            // 
            this.label_Gateway_Description.Name = "label_Gateway_Description";
            this.label_Gateway_Description.Location = new System.Drawing.Point(400, 43);
            this.label_Gateway_Description.AutoSize = true;
            this.label_Gateway_Description.Text = "Description";
            // 
            // textBox_Gateway_Description
            // 
            this.textBox_Gateway_Description.Name = "textBox_Gateway_Description";
            this.textBox_Gateway_Description.Location = new System.Drawing.Point(520, 40);
            this.textBox_Gateway_Description.Size = new System.Drawing.Size(160, 20);
            // 
            // label_Gateway_AddressType
            // 
            this.label_Gateway_AddressType.Name = "label_Gateway_AddressType";
            this.label_Gateway_AddressType.Location = new System.Drawing.Point(400, 71);
            this.label_Gateway_AddressType.AutoSize = true;
            this.label_Gateway_AddressType.Text = "Connection type";
            // 
            // comboBox_Gateway_AddressType
            // 
            this.comboBox_Gateway_AddressType.Name = "comboBox_Gateway_AddressType";
            this.comboBox_Gateway_AddressType.Location = new System.Drawing.Point(520, 68);
            this.comboBox_Gateway_AddressType.Size = new System.Drawing.Size(100, 21);
            this.comboBox_Gateway_AddressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label_Gateway_IP
            // 
            this.label_Gateway_IP.Name = "label_Gateway_IP";
            this.label_Gateway_IP.Location = new System.Drawing.Point(400, 99);
            this.label_Gateway_IP.AutoSize = true;
            this.label_Gateway_IP.Text = "Address";
            // 
            // textBox_Gateway_IP
            // 
            this.textBox_Gateway_IP.Name = "textBox_Gateway_IP";
            this.textBox_Gateway_IP.Location = new System.Drawing.Point(520, 96);
            this.textBox_Gateway_IP.Size = new System.Drawing.Size(160, 20);
            // 
            // label_Gateway_User
            // 
            this.label_Gateway_User.Name = "label_Gateway_User";
            this.label_Gateway_User.Location = new System.Drawing.Point(400, 127);
            this.label_Gateway_User.AutoSize = true;
            this.label_Gateway_User.Text = "User";
            // 
            // textBox_Gateway_User
            // 
            this.textBox_Gateway_User.Name = "textBox_Gateway_User";
            this.textBox_Gateway_User.Location = new System.Drawing.Point(520, 124);
            this.textBox_Gateway_User.Size = new System.Drawing.Size(160, 20);
            // 
            // label_Gateway_Password
            // 
            this.label_Gateway_Password.Name = "label_Gateway_Password";
            this.label_Gateway_Password.Location = new System.Drawing.Point(400, 155);
            this.label_Gateway_Password.AutoSize = true;
            this.label_Gateway_Password.Text = "Password";
            // 
            // textBox_Gateway_Password
            // 
            this.textBox_Gateway_Password.Name = "textBox_Gateway_Password";
            this.textBox_Gateway_Password.Location = new System.Drawing.Point(520, 152);
            this.textBox_Gateway_Password.Size = new System.Drawing.Size(160, 20);
            this.textBox_Gateway_Password.UseSystemPasswordChar = true;
            // 
            // checkBox_AutoAlignment
            // 
            this.checkBox_AutoAlignment.Name = "checkBox_AutoAlignment";
            this.checkBox_AutoAlignment.Location = new System.Drawing.Point(400, 180);
            this.checkBox_AutoAlignment.AutoSize = true;
            this.checkBox_AutoAlignment.Text = "Automatic alignment";
            // 
            // dataGridView_RecordingServer
            // 
            this.dataGridView_RecordingServer.Name = "dataGridView_RecordingServer";
            this.dataGridView_RecordingServer.Location = new System.Drawing.Point(400, 205);
            this.dataGridView_RecordingServer.Size = new System.Drawing.Size(300, 120);
            this.dataGridView_RecordingServer.AllowUserToAddRows = false;
            this.dataGridView_RecordingServer.AllowUserToDeleteRows = false;
            this.dataGridView_RecordingServer.RowHeadersVisible = false;
            this.dataGridView_RecordingServer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column_ID, this.Column_Description, this.Column_Enabled });
            // 
            // button_OK
            // 
            this.button_OK.Name = "button_OK";
            this.button_OK.Location = new System.Drawing.Point(514, 340);
            this.button_OK.Size = new System.Drawing.Size(90, 28);
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Location = new System.Drawing.Point(610, 340);
            this.button_Cancel.Size = new System.Drawing.Size(90, 28);
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // Form_ConnectionParameters
            // 
            this.ClientSize = new System.Drawing.Size(714, 380);
            this.Controls.Add(this.label_ReconnectionFrequency);
            this.Controls.Add(this.numericUpDownReconnectionFrequency);
            this.Controls.Add(this.label_SystemUpdate);
            this.Controls.Add(this.numericUpDownSystemUpdate);
            this.Controls.Add(this.label_AutomaticCommandReset);
            this.Controls.Add(this.numericUpDownAutomaticCommandReset);
            this.Controls.Add(this.label_DetailLOG);
            this.Controls.Add(this.comboBox_DetailLOG);
            this.Controls.Add(this.label_Delimiter);
            this.Controls.Add(this.textBox_Delimiter_Export_CSV_file);
            this.Controls.Add(this.checkBox_Export_Full);
            this.Controls.Add(this.label_Filters);
            this.Controls.Add(this.checkBox_TriggerEvent);
            this.Controls.Add(this.checkBox_RecordingServer);
            this.Controls.Add(this.checkBox_Camera);
            this.Controls.Add(this.checkBox_Input);
            this.Controls.Add(this.checkBox_Microphone);
            this.Controls.Add(this.checkBox_Output);
            this.Controls.Add(this.checkBox_Speaker);
            this.Controls.Add(this.label_CameraEvents);
            this.Controls.Add(this.checkBox_Camera_Recording);
            this.Controls.Add(this.checkBox_Camera_Motion);
            this.Controls.Add(this.checkBox_Camera_Ptz);
            this.Controls.Add(this.label_Gateway_ID);
            this.Controls.Add(this.numericUpDown_Gateway_ID);
            this.Controls.Add(this.label_Gateway_Description);
            this.Controls.Add(this.textBox_Gateway_Description);
            this.Controls.Add(this.label_Gateway_AddressType);
            this.Controls.Add(this.comboBox_Gateway_AddressType);
            this.Controls.Add(this.label_Gateway_IP);
            this.Controls.Add(this.textBox_Gateway_IP);
            this.Controls.Add(this.label_Gateway_User);
            this.Controls.Add(this.textBox_Gateway_User);
            this.Controls.Add(this.label_Gateway_Password);
            this.Controls.Add(this.textBox_Gateway_Password);
            this.Controls.Add(this.checkBox_AutoAlignment);
            this.Controls.Add(this.dataGridView_RecordingServer);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ConnectionParameters";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration Parameters";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RecordingServer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_ReconnectionFrequency;
        public System.Windows.Forms.NumericUpDown numericUpDownReconnectionFrequency;
        private System.Windows.Forms.Label label_SystemUpdate;
        public System.Windows.Forms.NumericUpDown numericUpDownSystemUpdate;
        private System.Windows.Forms.Label label_AutomaticCommandReset;
        public System.Windows.Forms.NumericUpDown numericUpDownAutomaticCommandReset;
        private System.Windows.Forms.Label label_DetailLOG;
        public System.Windows.Forms.ComboBox comboBox_DetailLOG;
        private System.Windows.Forms.Label label_Delimiter;
        public System.Windows.Forms.TextBox textBox_Delimiter_Export_CSV_file;
        public System.Windows.Forms.CheckBox checkBox_Export_Full;
        private System.Windows.Forms.Label label_Filters;
        public System.Windows.Forms.CheckBox checkBox_TriggerEvent;
        public System.Windows.Forms.CheckBox checkBox_RecordingServer;
        public System.Windows.Forms.CheckBox checkBox_Camera;
        public System.Windows.Forms.CheckBox checkBox_Input;
        public System.Windows.Forms.CheckBox checkBox_Microphone;
        public System.Windows.Forms.CheckBox checkBox_Output;
        public System.Windows.Forms.CheckBox checkBox_Speaker;
        private System.Windows.Forms.Label label_CameraEvents;
        public System.Windows.Forms.CheckBox checkBox_Camera_Recording;
        public System.Windows.Forms.CheckBox checkBox_Camera_Motion;
        public System.Windows.Forms.CheckBox checkBox_Camera_Ptz;
        private System.Windows.Forms.Label label_Gateway_ID;
        public System.Windows.Forms.NumericUpDown numericUpDown_Gateway_ID;
        private System.Windows.Forms.Label label_Gateway_Description;
        public System.Windows.Forms.TextBox textBox_Gateway_Description;
        private System.Windows.Forms.Label label_Gateway_AddressType;
        public System.Windows.Forms.ComboBox comboBox_Gateway_AddressType;
        private System.Windows.Forms.Label label_Gateway_IP;
        public System.Windows.Forms.TextBox textBox_Gateway_IP;
        private System.Windows.Forms.Label label_Gateway_User;
        public System.Windows.Forms.TextBox textBox_Gateway_User;
        private System.Windows.Forms.Label label_Gateway_Password;
        public System.Windows.Forms.TextBox textBox_Gateway_Password;
        public System.Windows.Forms.CheckBox checkBox_AutoAlignment;
        public System.Windows.Forms.DataGridView dataGridView_RecordingServer;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Description;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Enabled;
    }
}
