namespace OPC_Milestone
{
    partial class FormListEntity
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormListEntity));
            this.dataGridViewListEntity = new System.Windows.Forms.DataGridView();
            this.checkBox_Input = new System.Windows.Forms.CheckBox();
            this.checkBox_Microphone = new System.Windows.Forms.CheckBox();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecordingServer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OPCTAGName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBox_Camera = new System.Windows.Forms.CheckBox();
            this.checkBox_Output = new System.Windows.Forms.CheckBox();
            this.checkBox_Speaker = new System.Windows.Forms.CheckBox();
            this.checkBox_Screen = new System.Windows.Forms.CheckBox();
            this.checkBox_Event = new System.Windows.Forms.CheckBox();
            this.groupBox_ListType = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewListEntity)).BeginInit();
            this.groupBox_ListType.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewListEntity
            // 
            this.dataGridViewListEntity.AllowUserToAddRows = false;
            this.dataGridViewListEntity.AllowUserToDeleteRows = false;
            this.dataGridViewListEntity.AllowUserToOrderColumns = true;
            this.dataGridViewListEntity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewListEntity.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewListEntity.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dataGridViewListEntity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewListEntity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.RecordingServer,
            this.Type,
            this.OPCTAGName,
            this.Description});
            this.dataGridViewListEntity.Location = new System.Drawing.Point(12, 97);
            this.dataGridViewListEntity.Name = "dataGridViewListEntity";
            this.dataGridViewListEntity.ReadOnly = true;
            this.dataGridViewListEntity.RowHeadersWidth = 10;
            this.dataGridViewListEntity.RowTemplate.Height = 24;
            this.dataGridViewListEntity.Size = new System.Drawing.Size(750, 319);
            this.dataGridViewListEntity.TabIndex = 0;
            // 
            // checkBox_Input
            // 
            this.checkBox_Input.AutoSize = true;
            this.checkBox_Input.Checked = true;
            this.checkBox_Input.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Input.Location = new System.Drawing.Point(250, 40);
            this.checkBox_Input.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_Input.Name = "checkBox_Input";
            this.checkBox_Input.Size = new System.Drawing.Size(61, 21);
            this.checkBox_Input.TabIndex = 9;
            this.checkBox_Input.Text = "Input";
            this.checkBox_Input.UseVisualStyleBackColor = true;
            this.checkBox_Input.CheckedChanged += new System.EventHandler(this.checkBox_Input_CheckedChanged);
            // 
            // checkBox_Microphone
            // 
            this.checkBox_Microphone.AutoSize = true;
            this.checkBox_Microphone.Checked = true;
            this.checkBox_Microphone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Microphone.Location = new System.Drawing.Point(425, 40);
            this.checkBox_Microphone.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_Microphone.Name = "checkBox_Microphone";
            this.checkBox_Microphone.Size = new System.Drawing.Size(104, 21);
            this.checkBox_Microphone.TabIndex = 8;
            this.checkBox_Microphone.Text = "Microphone";
            this.checkBox_Microphone.UseVisualStyleBackColor = true;
            this.checkBox_Microphone.CheckedChanged += new System.EventHandler(this.checkBox_Microphone_CheckedChanged);
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            // 
            // RecordingServer
            // 
            this.RecordingServer.HeaderText = "Recording Server";
            this.RecordingServer.Name = "RecordingServer";
            this.RecordingServer.ReadOnly = true;
            // 
            // Type
            // 
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            // 
            // OPCTAGName
            // 
            this.OPCTAGName.HeaderText = "OPC TAG Name";
            this.OPCTAGName.Name = "OPCTAGName";
            this.OPCTAGName.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.HeaderText = "Name";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // checkBox_Camera
            // 
            this.checkBox_Camera.AutoSize = true;
            this.checkBox_Camera.Checked = true;
            this.checkBox_Camera.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Camera.Location = new System.Drawing.Point(17, 40);
            this.checkBox_Camera.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_Camera.Name = "checkBox_Camera";
            this.checkBox_Camera.Size = new System.Drawing.Size(79, 21);
            this.checkBox_Camera.TabIndex = 7;
            this.checkBox_Camera.Text = "Camera";
            this.checkBox_Camera.UseVisualStyleBackColor = true;
            this.checkBox_Camera.CheckedChanged += new System.EventHandler(this.checkBox_Camera_CheckedChanged);
            // 
            // checkBox_Output
            // 
            this.checkBox_Output.AutoSize = true;
            this.checkBox_Output.Checked = true;
            this.checkBox_Output.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Output.Location = new System.Drawing.Point(333, 40);
            this.checkBox_Output.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_Output.Name = "checkBox_Output";
            this.checkBox_Output.Size = new System.Drawing.Size(73, 21);
            this.checkBox_Output.TabIndex = 6;
            this.checkBox_Output.Text = "Output";
            this.checkBox_Output.UseVisualStyleBackColor = true;
            this.checkBox_Output.CheckedChanged += new System.EventHandler(this.checkBox_Output_CheckedChanged);
            // 
            // checkBox_Speaker
            // 
            this.checkBox_Speaker.AutoSize = true;
            this.checkBox_Speaker.Checked = true;
            this.checkBox_Speaker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Speaker.Location = new System.Drawing.Point(551, 40);
            this.checkBox_Speaker.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_Speaker.Name = "checkBox_Speaker";
            this.checkBox_Speaker.Size = new System.Drawing.Size(83, 21);
            this.checkBox_Speaker.TabIndex = 5;
            this.checkBox_Speaker.Text = "Speaker";
            this.checkBox_Speaker.UseVisualStyleBackColor = true;
            this.checkBox_Speaker.CheckedChanged += new System.EventHandler(this.checkBox_Speaker_CheckedChanged);
            // 
            // checkBox_Screen
            // 
            this.checkBox_Screen.AutoSize = true;
            this.checkBox_Screen.Checked = true;
            this.checkBox_Screen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Screen.Location = new System.Drawing.Point(658, 40);
            this.checkBox_Screen.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_Screen.Name = "checkBox_Screen";
            this.checkBox_Screen.Size = new System.Drawing.Size(75, 21);
            this.checkBox_Screen.TabIndex = 10;
            this.checkBox_Screen.Text = "Screen";
            this.checkBox_Screen.UseVisualStyleBackColor = true;
            this.checkBox_Screen.CheckedChanged += new System.EventHandler(this.checkBox_Screen_CheckedChanged);
            // 
            // checkBox_Event
            // 
            this.checkBox_Event.AutoSize = true;
            this.checkBox_Event.Checked = true;
            this.checkBox_Event.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Event.Location = new System.Drawing.Point(120, 40);
            this.checkBox_Event.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_Event.Name = "checkBox_Event";
            this.checkBox_Event.Size = new System.Drawing.Size(116, 21);
            this.checkBox_Event.TabIndex = 11;
            this.checkBox_Event.Text = "Trigger Event";
            this.checkBox_Event.UseVisualStyleBackColor = true;
            this.checkBox_Event.CheckedChanged += new System.EventHandler(this.checkBox_Event_CheckedChanged);
            // 
            // groupBox_ListType
            // 
            this.groupBox_ListType.Controls.Add(this.checkBox_Camera);
            this.groupBox_ListType.Controls.Add(this.checkBox_Event);
            this.groupBox_ListType.Controls.Add(this.checkBox_Speaker);
            this.groupBox_ListType.Controls.Add(this.checkBox_Screen);
            this.groupBox_ListType.Controls.Add(this.checkBox_Output);
            this.groupBox_ListType.Controls.Add(this.checkBox_Input);
            this.groupBox_ListType.Controls.Add(this.checkBox_Microphone);
            this.groupBox_ListType.Location = new System.Drawing.Point(12, 12);
            this.groupBox_ListType.Name = "groupBox_ListType";
            this.groupBox_ListType.Size = new System.Drawing.Size(750, 79);
            this.groupBox_ListType.TabIndex = 12;
            this.groupBox_ListType.TabStop = false;
            this.groupBox_ListType.Text = "Entity Type Viewed";
            // 
            // FormListEntity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 428);
            this.Controls.Add(this.groupBox_ListType);
            this.Controls.Add(this.dataGridViewListEntity);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormListEntity";
            this.Text = "List Entity";
            this.Load += new System.EventHandler(this.FormListEntity_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewListEntity)).EndInit();
            this.groupBox_ListType.ResumeLayout(false);
            this.groupBox_ListType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView dataGridViewListEntity;
        public System.Windows.Forms.CheckBox checkBox_Input;
        public System.Windows.Forms.CheckBox checkBox_Microphone;
        public System.Windows.Forms.CheckBox checkBox_Camera;
        public System.Windows.Forms.CheckBox checkBox_Output;
        public System.Windows.Forms.CheckBox checkBox_Speaker;
        public System.Windows.Forms.CheckBox checkBox_Screen;
        public System.Windows.Forms.CheckBox checkBox_Event;
        private System.Windows.Forms.GroupBox groupBox_ListType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn RecordingServer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn OPCTAGName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
    }
}
