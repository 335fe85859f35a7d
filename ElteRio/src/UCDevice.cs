/*
 * Builds a device row of the tree that shows the user name above the IP, each indented four
 * spaces, and reports its group and device index to the host when clicked.
 */
using System.Drawing;
using ElteRio.Data;

namespace ElteRio
{
    /// <summary>
    /// 设备行：设备名及IP
    /// </summary>
    public class UCDevice : UCTreeRow
    {
        private readonly int m_nGroup;
        private readonly int m_nDevice;

        /// <summary>
        /// nDevice serves both as the row's place in its list (y = nDevice × 59) and as the index
        /// handed back on selection.
        /// </summary>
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
