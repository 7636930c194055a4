namespace OPC_Milestone
{
    partial class ChangeValue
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
            this.GUI_dataGridView_Property = new System.Windows.Forms.DataGridView();
            this.Property = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OldValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GUI_Button_OK = new System.Windows.Forms.Button();
            this.GUI_Button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_dataGridView_Property)).BeginInit();
            this.SuspendLayout();
            // 
            // GUI_dataGridView_Property
            // 
            this.GUI_dataGridView_Property.AllowUserToAddRows = false;
            this.GUI_dataGridView_Property.AllowUserToDeleteRows = false;
            this.GUI_dataGridView_Property.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Property,
            this.Min,
            this.Max,
            this.OldValue,
            this.NewValue});
            this.GUI_dataGridView_Property.Location = new System.Drawing.Point(12, 12);
            this.GUI_dataGridView_Property.Name = "GUI_dataGridView_Property";
            this.GUI_dataGridView_Property.RowHeadersVisible = false;
            this.GUI_dataGridView_Property.Size = new System.Drawing.Size(560, 90);
            // 
            // Property
            // 
            this.Property.HeaderText = "Property";
            this.Property.Name = "Property";
            this.Property.ReadOnly = true;
            this.Property.Width = 160;
            // 
            // Min
            // 
            this.Min.HeaderText = "Min";
            this.Min.Name = "Min";
            this.Min.ReadOnly = true;
            this.Min.Width = 80;
            // 
            // Max
            // 
            this.Max.HeaderText = "Max";
            this.Max.Name = "Max";
            this.Max.ReadOnly = true;
            this.Max.Width = 80;
            // 
            // OldValue
            // 
            this.OldValue.HeaderText = "Old Value";
            this.OldValue.Name = "OldValue";
            this.OldValue.ReadOnly = true;
            this.OldValue.Width = 110;
            // 
            // NewValue
            // 
            this.NewValue.HeaderText = "New Value";
            this.NewValue.Name = "NewValue";
            this.NewValue.Width = 110;
            // 
            // GUI_Button_OK
            // 
            this.GUI_Button_OK.Location = new System.Drawing.Point(386, 112);
            this.GUI_Button_OK.Name = "GUI_Button_OK";
            this.GUI_Button_OK.Size = new System.Drawing.Size(90, 28);
            this.GUI_Button_OK.Text = "OK";
            this.GUI_Button_OK.Click += new System.EventHandler(this.GUI_Button_OK_Click);
            // 
            // GUI_Button_Cancel
            // 
            this.GUI_Button_Cancel.Location = new System.Drawing.Point(482, 112);
            this.GUI_Button_Cancel.Name = "GUI_Button_Cancel";
            this.GUI_Button_Cancel.Size = new System.Drawing.Size(90, 28);
            this.GUI_Button_Cancel.Text = "Cancel";
            this.GUI_Button_Cancel.Click += new System.EventHandler(this.GUI_Button_Cancel_Click);
            // 
            // ChangeValue
            // 
            this.ClientSize = new System.Drawing.Size(584, 152);
            this.Controls.Add(this.GUI_dataGridView_Property);
            this.Controls.Add(this.GUI_Button_OK);
            this.Controls.Add(this.GUI_Button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeValue";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Value";
            ((System.ComponentModel.ISupportInitialize)(this.GUI_dataGridView_Property)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.DataGridView GUI_dataGridView_Property;
        private System.Windows.Forms.DataGridViewTextBoxColumn Property;
        private System.Windows.Forms.DataGridViewTextBoxColumn Min;
        private System.Windows.Forms.DataGridViewTextBoxColumn Max;
        private System.Windows.Forms.DataGridViewTextBoxColumn OldValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn NewValue;
        private System.Windows.Forms.Button GUI_Button_OK;
        private System.Windows.Forms.Button GUI_Button_Cancel;
    }
}
