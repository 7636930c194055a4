using System;
using System.Windows.Forms;

namespace OPC_Milestone
{
    public partial class About : Form
    {
        // Kept and reused by Form1, so it is shown here but not disposed.
        private ProductActivation.Form_ViewLicense m_FormViewLicense;

        public About(ProductActivation.Form_ViewLicense formViewLicense)
        {
            InitializeComponent();
            m_FormViewLicense = formViewLicense;
        }

        private void GUI_Button_License_Click(object sender, EventArgs e)
        {
            m_FormViewLicense.ShowDialog();
        }

        private void GUI_Button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
