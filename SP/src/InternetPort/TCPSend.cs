using System;
using System.Net.Sockets;
using SP.Utilities.LogHelper;

namespace SP.InternetPort
{
    /// <summary>
    /// 向设备发送一条指令：连接设备的TCP端口，写入全部数据后断开
    /// </summary>
    public class TCPSend
    {
        /// <summary>
        /// Returns false when the device does not accept the connection within 3 seconds or the
        /// write fails; the device's answer, if any, comes to AsynchronousSocketListener.
        /// </summary>
        public bool SendData(string strIp, int nPort, byte[] data)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    IAsyncResult ar = client.BeginConnect(strIp, nPort, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(3000))
                        return false;
                    client.EndConnect(ar);
                    client.GetStream().Write(data, 0, data.Length);
                }
                return true;
            }
            catch (Exception ex)
            {
                CLogHelper.WriteLog(typeof(TCPSend), ex, CLogHelper.LogType.ERROR);
                return false;
            }
        }
    }
}
