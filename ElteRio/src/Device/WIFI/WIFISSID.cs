/*
 * Plain data for one network, filled by CWifi, with the password set by FrmConnectWifi.
 */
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
}
