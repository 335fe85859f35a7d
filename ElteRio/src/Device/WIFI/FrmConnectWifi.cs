/*
 * A password dialog for one network. It shows the SSID, and when OK is clicked it writes the typed
 * text into the caller's WIFISSID. The title depends on bConnect, and Cancel leaves strPassword as
 * it was.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Device.WIFI
{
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
