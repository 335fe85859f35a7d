using System.Drawing;
using System.Windows.Forms;
using ElteRio.Data;

namespace ElteRio.Video
{
    /// <summary>
    /// A panel of the video tools that shows what the selected device reports as read-only text.
    /// </summary>
    public class UCTextView : UserControl
    {
        protected CDeviceData m_cDeviceData = null;
        private readonly TextBox m_tboxInfo;

        public UCTextView(string strTitle)
        {
            Dock = DockStyle.Fill;
            BackColor = Color.FromArgb(0, 92, 157);
            Label lblTitle = new Label { Text = strTitle, Location = new Point(20, 15), AutoSize = true, ForeColor = Color.White };
            m_tboxInfo = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(20, 40), Size = new Size(600, 300) };
            m_tboxInfo.BackColor = BackColor;
            m_tboxInfo.ForeColor = Color.White;
            Controls.Add(lblTitle);
            Controls.Add(m_tboxInfo);
        }

        /// <summary>
        /// A null device is ignored and the panel keeps what it shows.
        /// </summary>
        public void UpdateDeviceInfo(CDeviceData device)
        {
            if (device == null)
                return;
            Enabled = true;
            m_cDeviceData = device;
        }

        protected void Unselect()
        {
            Enabled = false;
            m_cDeviceData = null;
            m_tboxInfo.Text = "";
        }

        /// <summary>
        /// Replies that come while no device is selected are dropped.
        /// </summary>
        protected void ShowInfo(string strInfo)
        {
            if (m_cDeviceData != null)
                m_tboxInfo.Text = strInfo;
        }
    }
}
