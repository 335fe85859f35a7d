using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ElteRio.Device.WIFI
{
    /// <summary>
    /// 无线网络：flag的0x01位表示本机已连接；nType 0为开放网络，1为需要密码
    /// </summary>
    public class WIFISSID
    {
        public string SSID;
        public int flag;
        public int nType;
        public string strPassword;
    }

    /// <summary>
    /// 本机的无线网络，读自Windows的netsh wlan
    /// </summary>
    public class CWifi
    {
        private static string Netsh(string strArguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("netsh", strArguments) { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true };
            using (Process process = Process.Start(info))
            {
                string strOutput = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return strOutput;
            }
        }

        /// <summary>
        /// The networks this PC sees, the one it is connected to flagged; none when the PC has no
        /// wireless adapter.
        /// </summary>
        public List<WIFISSID> ScanSSID()
        {
            List<WIFISSID> listWifi = new List<WIFISSID>();
            try
            {
                Match connected = Regex.Match(Netsh("wlan show interfaces"), @"^\s*SSID\s*:\s*(.*?)\s*$", RegexOptions.Multiline);
                WIFISSID wifi = null;
                foreach (string strLine in Netsh("wlan show networks").Split('\n'))
                {
                    Match ssid = Regex.Match(strLine, @"^SSID \d+\s*:\s*(.*?)\s*$");
                    Match auth = Regex.Match(strLine, @"^\s*Authentication\s*:\s*(.*?)\s*$");
                    if (ssid.Success)
                    {
                        wifi = new WIFISSID { SSID = ssid.Groups[1].Value };
                        wifi.flag = connected.Success && connected.Groups[1].Value == wifi.SSID ? 1 : 0;
                        listWifi.Add(wifi);
                    }
                    else if (auth.Success && wifi != null)
                    {
                        wifi.nType = auth.Groups[1].Value == "Open" ? 0 : 1;
                    }
                }
            }
            catch (Exception ex)
            {
                SP.Utilities.LogHelper.CLogHelper.WriteLog(typeof(CWifi), ex, SP.Utilities.LogHelper.CLogHelper.LogType.WARN);
            }
            return listWifi;
        }
    }

    /// <summary>
    /// 选择无线网络：m_SelWifi为选中的网络
    /// </summary>
    public class FrmWifiList : FrmOkCancel
    {
        public WIFISSID m_SelWifi;

        public FrmWifiList() : base(ShowBoxLanguage.GetString("String71"), 320, 300)
        {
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

    /// <summary>
    /// 无线网络密码：bConnect为真时是设备要连接的网络，否则是设备的热点
    /// </summary>
    public class FrmConnectWifi : FrmOkCancel
    {
        public FrmConnectWifi(WIFISSID wifi, bool bConnect)
            : base(ShowBoxLanguage.GetString(bConnect ? "String72" : "String73"), 340, 120)
        {
            Controls.Add(new Label { Text = wifi.SSID, Location = new Point(12, 12), Size = new Size(316, 20), ForeColor = Color.White });
            TextBox tboxPassword = FormLayout.Row(this, ShowBoxLanguage.GetString("String74"), new TextBox { PasswordChar = '*' }, 12, 40, 100, 216);
            m_btnOK.Click += delegate { wifi.strPassword = tboxPassword.Text; };
        }
    }
}
