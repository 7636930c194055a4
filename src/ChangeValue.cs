/*
 * Shows a grid whose fifth column, New Value, is the only editable one; OK copies the new values
 * of the first two rows into the public m_New_ fields and closes with DialogResult.OK, while
 * Cancel closes with DialogResult.Cancel and leaves those fields unset.
 */
using System;
using System.Windows.Forms;

namespace OPC_Milestone
{
    public partial class ChangeValue : Form
    {
        public string m_New_ReconnectionAttempts;
        public string m_New_SystemUpdate;
        public string m_Old_ReconnectionAttempts;
        public string m_Old_SystemUpdate;

        public ChangeValue()
        {
            InitializeComponent();
        }

        // The rows are filled by Form1 in this order: reconnection frequency, then status update.
        private void GUI_Button_OK_Click(object sender, EventArgs e)
        {
            // Commits a cell still in edit mode, so a value typed without leaving the cell is read
            // too.
            GUI_dataGridView_Property.EndEdit();
            m_New_ReconnectionAttempts = Convert.ToString(GUI_dataGridView_Property.Rows[0].Cells[4].Value);
            m_New_SystemUpdate = Convert.ToString(GUI_dataGridView_Property.Rows[1].Cells[4].Value);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void GUI_Button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
