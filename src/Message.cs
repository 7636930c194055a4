/*
 * A borderless, topmost notice about license state showing two text lines and an icon from
 * imageListIcon (index 0 licensed, 1 demo start, 2 demo expired). After construction the caller
 * picks a layout with one of the two setLayout methods. With timer close enabled the form closes
 * itself after 15000 ms.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ProductActivation;

namespace OPC_Milestone
{
	/// <summary>
	/// Descrizione di riepilogo per Message.
	/// </summary>
	public partial class Message : System.Windows.Forms.Form
	{
        private Form_ViewLicense m_FormViewLicense;
		/// <summary>
		/// Overrides the 900000 ms interval set in InitializeComponent, but only when timer close
		/// is enabled.
		/// </summary>
		public const int _INTERVAL_TIMER_EXPIRED_TO_CLOSE_MS= 15000;
		private bool isTimerCloseEnabled= false;

		/// <summary>
		/// Costruttore
		/// </summary>
        public Message(bool isTimerCloseEnabled, Form_ViewLicense m_FormViewLicense)
        {
            InitializeComponent();

            this.isTimerCloseEnabled = isTimerCloseEnabled;
            this.m_FormViewLicense = m_FormViewLicense;

            if (isTimerCloseEnabled)
            {
                timer_Expired.Interval = _INTERVAL_TIMER_EXPIRED_TO_CLOSE_MS;
                timer_Expired.Start();
            }
        }

		public void setLayout_DEMOversionExpired()
		{
			label_Text1.Text = "DEMO version timeout has expired.";
			label_Text2.Text = "OPC-Server is shutting down.";

			button_OK.Visible = true;
            GUI_button_ViewLicense.Visible = true;
            m_FormViewLicense.TopMost = true;
            pictureBoxIcon.Image = imageListIcon.Images[2];
        }

        public void setLayout_DEMOversionStart(String labelDemo)
        {
			label_Text1.Text = "Some required OPC-Milestone-Corporate licenses are not installed.";
			label_Text2.Text = labelDemo;

			button_OK.Visible = false;
            GUI_button_ViewLicense.Visible = false;
            pictureBoxIcon.Image = imageListIcon.Images[1];
        }

		private void button_OK_Click(object sender, System.EventArgs e)
		{
            Close();
        }

		/// <summary>
		/// Stopping first keeps the timer from ticking again on a form that is closing.
		/// </summary>
		private void timer_Expired_Tick(object sender, System.EventArgs e)
		{
			if (isTimerCloseEnabled)
			{
				timer_Expired.Stop();
				Close();
            }
		}

        /// <summary>
        /// ShowDialog blocks until the license form closes; a nonzero camera limit afterwards
        /// switches text and icon to the licensed state, otherwise the layout stays unchanged.
        /// </summary>
        private void GUI_button_ViewLicense_Click(object sender, EventArgs e)
        {
            m_FormViewLicense.ShowDialog();
            if (m_FormViewLicense.getLicenseMaxCamere() != 0)
            {
                label_Text1.Text = "Product Licenses are installed correctly.";
                label_Text2.Text = "Product Licensed by BRADATO.";
                this.pictureBoxIcon.Image = ((System.Drawing.Image)imageListIcon.Images[0]);
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }
    }
}
