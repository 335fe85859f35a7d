/*
 * Scans for networks when constructed and lists their SSIDs in scan order. OK stays disabled until
 * an item is picked, and the pick is stored in m_SelWifi.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Device.WIFI
{
    /// <summary>
    /// 选择无线网络：m_SelWifi为选中的网络
    /// </summary>
    public class FrmWifiList : FrmOkCancel
    {
        public WIFISSID m_SelWifi;

        public FrmWifiList() : base(ShowBoxLanguage.GetString("String71"), 320, 300)
        {
            // The scan runs synchronously in the constructor, before the dialog shows.
            List<WIFISSID> listWifi = new CWifi().ScanSSID();
            ListBox lBoxWifi = new ListBox { Location = new Point(12, 12), Size = new Size(296, 230), BackColor = SystemColors.Window };
            foreach (WIFISSID wifi in listWifi)
                lBoxWifi.Items.Add(wifi.SSID);
            Controls.Add(lBoxWifi);
            m_btnOK.Enabled = false;
            lBoxWifi.SelectedIndexChanged += delegate
            {
                m_btnOK.Enabled = lBoxWifi.SelectedIndex != -1;
                if (lBoxWifi.SelectedIndex != -1)
                    m_SelWifi = listWifi[lBoxWifi.SelectedIndex];
            };
        }
    }
}
