using System.Collections.Generic;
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

    /// <summary>
    /// 窗体设置：设备回复的窗口参数
    /// </summary>
    public class UCWindowSet : UCTextView
    {
        public UCWindowSet() : base(ShowBoxLanguage.GetString("String52"))
        {
        }

        public void UnselectDevice()
        {
            Unselect();
        }

        public void UpdateWindowPar(ReceiveWindowInfo info)
        {
            string[] modes = { ShowBoxLanguage.GetString("String58"), ShowBoxLanguage.GetString("String59"),
                ShowBoxLanguage.GetString("String60"), ShowBoxLanguage.GetString("String61") };
            ReceiveWindowInfo.Content c = info.content;
            ShowInfo(ShowBoxLanguage.GetString("String4") + c.win_id + "\r\n"
                + ShowBoxLanguage.GetString("String45") + ": " + c.x + ", " + c.y + "\r\n"
                + ShowBoxLanguage.GetString("String53") + ": " + c.width + " x " + c.height + "\r\n"
                + ShowBoxLanguage.GetString("String54") + ": " + (c.play_mode >= 0 && c.play_mode < modes.Length ? modes[c.play_mode] : c.play_mode.ToString()) + "\r\n"
                + ShowBoxLanguage.GetString("String55") + ": " + c.switch_mode + "\r\n"
                + ShowBoxLanguage.GetString("String56") + ": " + c.switch_time + "\r\n"
                + ShowBoxLanguage.GetString("String57") + ": " + c.vol);
        }
    }

    /// <summary>
    /// 插播文字：设备的单条滚动文字
    /// </summary>
    public class UCPlayText : UCTextView
    {
        public UCPlayText() : base(ShowBoxLanguage.GetString("String40"))
        {
        }

        public void UnSelectDevice()
        {
            Unselect();
        }

        public void UpdateText(ReceiveDeviceText text)
        {
            ShowInfo(text.content.text);
        }
    }

    /// <summary>
    /// 多行文字：设备的多条文字，每条一行
    /// </summary>
    public class UCPlayTextNew : UCTextView
    {
        public UCPlayTextNew() : base(ShowBoxLanguage.GetString("String62"))
        {
        }

        public void UnSelectDevice()
        {
            Unselect();
        }

        public void UpdateMutiText(List<MutiTextContent> list)
        {
            List<string> lines = new List<string>();
            foreach (MutiTextContent text in list)
                lines.Add(text.id + ". " + text.text);
            ShowInfo(string.Join("\r\n", lines.ToArray()));
        }
    }

    /// <summary>
    /// 动画效果：尚无内容的面板
    /// </summary>
    public class UCAnimation : UserControl
    {
    }
}
