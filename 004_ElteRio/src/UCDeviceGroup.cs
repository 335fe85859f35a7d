using System.Drawing;
using System.Windows.Forms;
using ElteRio.Data;

namespace ElteRio
{
    /// <summary>
    /// One 59-pixel row of the device tree; a left click selects it through the host.
    /// </summary>
    public abstract class UCTreeRow : UserControl
    {
        protected readonly I_WindowInterface m_iparent;
        private readonly Label m_lblText;
        private readonly Color m_colorBack;

        protected UCTreeRow(int nRow, string strText, Color colorBack, I_WindowInterface iparent)
        {
            m_iparent = iparent;
            m_colorBack = colorBack;
            m_lblText = new Label();
            m_lblText.Dock = DockStyle.Fill;
            m_lblText.TextAlign = ContentAlignment.MiddleLeft;
            m_lblText.ForeColor = Color.White;
            m_lblText.Text = strText;
            m_lblText.MouseUp += Row_MouseUp;
            Controls.Add(m_lblText);
            BackColor = colorBack;
            Size = new Size(179, 59);
            Location = new Point(0, nRow * 59);
        }

        public void SetSize(int nWidth, int nHeight)
        {
            Size = new Size(nWidth, nHeight);
        }

        public void SetLocation(int x, int y)
        {
            Location = new Point(x, y);
        }

        public void mySelect()
        {
            BackColor = Color.FromArgb(102, 102, 102);
        }

        public void myUnselect()
        {
            BackColor = m_colorBack;
        }

        private void Row_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                OnSelect();
        }

        protected abstract void OnSelect();
    }

    /// <summary>
    /// 设备组行：组名（未命名时为默认名）及设备数量
    /// </summary>
    public class UCDeviceGroup : UCTreeRow
    {
        private readonly int m_nGroup;

        public UCDeviceGroup(int nGroup, CGroupData group, I_WindowInterface iparent)
            : base(nGroup, (group.m_strGroupName ?? ShowBoxLanguage.GetString("String7")) + " (" + group.m_listDevice.Count + ")",
                  Color.FromArgb(0, 70, 120), iparent)
        {
            m_nGroup = nGroup;
            Font = new Font(Font, FontStyle.Bold);
        }

        protected override void OnSelect()
        {
            m_iparent.SetSelectGroup(m_nGroup);
        }
    }

    /// <summary>
    /// 设备行：设备名及IP
    /// </summary>
    public class UCDevice : UCTreeRow
    {
        private readonly int m_nGroup;
        private readonly int m_nDevice;

        public UCDevice(int nDevice, int nGroup, CDeviceData device, I_WindowInterface iparent)
            : base(nDevice, "    " + device.m_strUserName + "\r\n    " + device.m_strIp, Color.FromArgb(51, 122, 183), iparent)
        {
            m_nGroup = nGroup;
            m_nDevice = nDevice;
        }

        protected override void OnSelect()
        {
            m_iparent.SetSelectDevice(m_nGroup, m_nDevice);
        }
    }
}
