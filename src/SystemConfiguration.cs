/*
 * Shows read-only host, OPC and path details in public controls and reports how it closed through
 * DialogResult: Close gives Cancel, while the hidden Save button gives OK only after a Yes
 * confirmation. The enable and disable methods swap which detector button shows, toggle the port
 * and ID inputs, and record the choice in isActiveServerDetection.
 */
using System;
using System.Windows.Forms;

namespace OPC_Milestone
{
    public partial class SystemConfiguration : Form
    {
        /// <summary>
        /// Changed only by setEnableServerDetector and setDisableServerDetector; it stays false
        /// until one of them runs.
        /// </summary>
        public bool isActiveServerDetection;
        public SystemConfiguration()
        {
            InitializeComponent();
        }

        private void GUI_Button_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Answering No leaves the form open with DialogResult unchanged.
            if(MessageBox.Show("Are you sure you want Save new System Configuration?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void GUI_button_EnableServerDetector_Click(object sender, EventArgs e)
        {
            setEnableServerDetector();            
        }

         private void GUI_button_DisableServerDetector_Click(object sender, EventArgs e)
        {
            setDisableServerDetector();
        }

       /// <summary>
       /// Public so code outside the form can set the detector state without a click; the buttons
       /// swap so only the opposite action is offered.
       /// </summary>
       public void setEnableServerDetector()
        {
            GUI_button_DisableServerDetector.Visible = true;
            GUI_button_EnableServerDetector.Visible = false;
            OPC_GUI_numericUpDown_Port.Enabled       = true;
            OPC_GUI_numericUpDownID_DETECTOR.Enabled = true;
            this.isActiveServerDetection = true;
        }

        public void setDisableServerDetector()
        {
            GUI_button_DisableServerDetector.Visible = false;
            GUI_button_EnableServerDetector.Visible = true;
            OPC_GUI_numericUpDown_Port.Enabled       =false;
            OPC_GUI_numericUpDownID_DETECTOR.Enabled =false;
            this.isActiveServerDetection = false;
        }

    }
}
