/*
 * Receives device replies. StartListening runs the accept loop on the calling thread and hands
 * each connection to a pool thread. That thread reads until the device closes the connection, then
 * passes the text and the sender's address to the callback. StopAsynchronousSocket stops the
 * listener, which makes the blocked AcceptTcpClient throw and so ends the loop. Callbacks can run
 * on several pool threads at once, so the callback must cope with concurrent calls.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SP.Utilities;
using SP.Utilities.LogHelper;

namespace SP.InternetPort
{
    /// <summary>
    /// 接收设备回复的TCP服务：设备连接本机Flag.ListenPortNumber端口，发送一条JSON后断开
    /// </summary>
    public static class AsynchronousSocketListener
    {
        private static TcpListener m_listener = null;

        /// <summary>
        /// Blocks until StopAsynchronousSocket. Each connection is read on a pool thread until the
        /// device closes it, and the text with the device's address goes to the callback.
        /// </summary>
        public static void StartListening(ReceiveCallBackDelegate callBack)
        {
            try
            {
                m_listener = new TcpListener(IPAddress.Any, Flag.ListenPortNumber);
                m_listener.Start();
                while (true)
                {
                    TcpClient client = m_listener.AcceptTcpClient();
                    // The lambda can safely capture client because the variable is declared inside
                    // the loop, so each accepted connection has its own copy.
                    ThreadPool.QueueUserWorkItem(delegate { ReadMessage(client, callBack); });
                }
            }
            catch (Exception ex)
            {
                //StopAsynchronousSocket关闭监听后Accept抛出异常，监听结束
                CLogHelper.WriteLog(typeof(AsynchronousSocketListener), "监听结束:" + ex.Message, CLogHelper.LogType.INFO);
            }
        }

        public static void StopAsynchronousSocket()
        {
            if (m_listener != null)
                m_listener.Stop();
        }

        private static void ReadMessage(TcpClient client, ReceiveCallBackDelegate callBack)
        {
            try
            {
                using (client)
                using (MemoryStream ms = new MemoryStream())
                {
                    // The address is read first, while the socket is still connected.
                    string strIp = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();
                    // The end of the message is the device closing the connection. A device that
                    // keeps it open holds this pool thread.
                    client.GetStream().CopyTo(ms);
                    callBack(CDataChange.GetString(ms.ToArray()), strIp);
                }
            }
            catch (Exception ex)
            {
                CLogHelper.WriteLog(typeof(AsynchronousSocketListener), ex, CLogHelper.LogType.ERROR);
            }
        }
    }
}
