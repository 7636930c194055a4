/*
 * A dialog for editing one gateway's connection settings and the event filters. The caller calls
 * initialize to fill the combo boxes, sets listTempGateway and the controls, and then shows the
 * dialog. OK copies the control values as strings into the first gateway of listTempGateway and
 * closes with DialogResult.OK. Cancel closes without touching the list. checkValidFilter enables
 * the camera sub-filters and the recording-server grid only while their parent check box is
 * checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OPC_Milestone
{
    public partial class Form_ConnectionParameters : Form
    {
        // The caller saves this list as the gateway list; OK writes the gateway fields into its first gateway.
        public List<XML_Gateway> listTempGateway;

        public Form_ConnectionParameters()
        {
            InitializeComponent();
        }

        // Prepares the dialog before the caller fills it.
        public void initialize()
        {
            // The list is cleared first, so a second call does not show each level twice.
            comboBox_DetailLOG.Items.Clear();
            comboBox_DetailLOG.Items.AddRange(new object[] { "LOW", "MEDIUM", "HIGH" });
            comboBox_Gateway_AddressType.Items.Clear();
            // Items follow the order of Enum.GetValues, which is ascending by underlying value. OK
            // depends on this order through the selected index.
            foreach (EVI_enum_ConnectionType type in Enum.GetValues(typeof(EVI_enum_ConnectionType)))
            {
                comboBox_Gateway_AddressType.Items.Add(type.ToString());
            }
        }

        // The camera-event boxes go with checkBox_Camera, the recording-server grid with checkBox_RecordingServer.
        public void checkValidFilter()
        {
            checkBox_Camera_Recording.Enabled = checkBox_Camera.Checked;
            checkBox_Camera_Motion.Enabled = checkBox_Camera.Checked;
            checkBox_Camera_Ptz.Enabled = checkBox_Camera.Checked;
            // Unchecking the camera filter also clears its sub-boxes, so a disabled box never
            // stays checked.
            if (!checkBox_Camera.Checked)
            {
                checkBox_Camera_Recording.Checked = false;
                checkBox_Camera_Motion.Checked = false;
                checkBox_Camera_Ptz.Checked = false;
            }
            dataGridView_RecordingServer.Enabled = checkBox_RecordingServer.Checked;
        }

        private void checkBox_Filter_CheckedChanged(object sender, EventArgs e)
        {
            checkValidFilter();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // listTempGateway must hold at least one gateway. That object is edited in place.
            XML_Gateway gateway = listTempGateway[0];
            gateway.strID = numericUpDown_Gateway_ID.Value.ToString();
            gateway.strDescription = textBox_Gateway_Description.Text;
            // Stored as the 1-based position in the combo box. For example, the second entry gives
            // "2", and no selection (index -1) gives "0".
            gateway.strConnectionType = (comboBox_Gateway_AddressType.SelectedIndex + 1).ToString();
            gateway.strIP = textBox_Gateway_IP.Text;
            gateway.strUserName = textBox_Gateway_User.Text;
            gateway.strPassword = textBox_Gateway_Password.Text;
            gateway.strAutoAlignment = checkBox_AutoAlignment.Checked ? "1" : "0";
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
