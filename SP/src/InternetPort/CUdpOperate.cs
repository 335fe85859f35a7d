using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using SP.Utilities;
using SP.Utilities.LogHelper;

namespace SP.InternetPort
{
    /// <summary>
    /// 搜索设备及心跳：UDP数据报发往TcpSetting.SearchIPs与NetPorts中每个地址的Flag.UdpPortNumber端口，
    /// 设备以其心跳包应答
    /// </summary>
    public class CUdpOperate
    {
        /// <summary>
        /// Addresses of the players that answered, and at the same index the heartbeat packet each
        /// one sent; a player that answers again keeps its index and gets its latest packet.
        /// </summary>
        public static List<string> m_listIpAddress = new List<string>();
        public static List<byte[]> m_listHeartPackage = new List<byte[]>();
        private static readonly object m_lock = new object();

        //搜索包：包头加命令1
        private static readonly byte[] m_bySearch = { (byte)'A', (byte)'N', (byte)'D', 1, (byte)'P', 1 };

        public volatile bool m_continueSearch = false;
        private volatile bool m_bCloseHeart = false;

        /// <summary>
        /// Sends the search packet once a second and collects the answers until m_continueSearch is
        /// cleared.
        /// </summary>
        public void SearchDevice()
        {
            SendAndCollect(m_bySearch, 1000, delegate { return m_continueSearch; });
        }

        public void StopSearch()
        {
            m_continueSearch = false;
        }

        /// <summary>
        /// Sends the heartbeat every 5 seconds and collects the answers. Returns true once
        /// CloseHeart has been called, false when the socket fails.
        /// </summary>
        public bool Heart(byte[] byHeart)
        {
            return Heart(byHeart, null);
        }

        /// <summary>
        /// The same loop, ended also by a cancellation request on bw.
        /// </summary>
        protected bool Heart(byte[] byHeart, BackgroundWorker bw)
        {
            return SendAndCollect(byHeart, 5000, delegate { return !m_bCloseHeart && (bw == null || !bw.CancellationPending); });
        }

        /// <summary>
        /// Ends the heartbeat loop and sends the exit packet.
        /// </summary>
        public void CloseHeart(byte[] byExit)
        {
            m_bCloseHeart = true;
            using (UdpClient udp = new UdpClient())
            {
                SendToAll(udp, byExit);
            }
        }

        public void ClearIpList()
        {
            lock (m_lock)
            {
                m_listIpAddress.Clear();
                m_listHeartPackage.Clear();
            }
        }

        private bool SendAndCollect(byte[] byPacket, int nInterval, Func<bool> bContinue)
        {
            try
            {
                using (UdpClient udp = new UdpClient(0))
                {
                    udp.Client.ReceiveTimeout = 200;
                    DateTime dtNext = DateTime.MinValue;
                    while (bContinue())
                    {
                        if (DateTime.Now >= dtNext)
                        {
                            SendToAll(udp, byPacket);
                            dtNext = DateTime.Now.AddMilliseconds(nInterval);
                        }
                        Receive(udp);
                    }
                }
                return true;
            }
            catch (SocketException ex)
            {
                CLogHelper.WriteLog(typeof(CUdpOperate), ex, CLogHelper.LogType.ERROR);
                return false;
            }
        }

        private void SendToAll(UdpClient udp, byte[] byPacket)
        {
            List<string> listIp = new List<string>();
            foreach (string strIp in TcpSetting.Default.SearchIPs)
                listIp.Add(strIp);
            foreach (string strIp in TcpSetting.Default.NetPorts)
                listIp.Add(strIp);
            foreach (string strIp in listIp)
            {
                try
                {
                    udp.Send(byPacket, byPacket.Length, new IPEndPoint(IPAddress.Parse(strIp), Flag.UdpPortNumber));
                }
                catch (SocketException ex)
                {
                    //某个地址不可达时继续发往其余地址
                    CLogHelper.WriteLog(typeof(CUdpOperate), strIp + ":" + ex.Message, CLogHelper.LogType.WARN);
                }
            }
        }

        private void Receive(UdpClient udp)
        {
            IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
            byte[] byReply;
            try
            {
                byReply = udp.Receive(ref ep);
            }
            catch (SocketException ex)
            {
                //超时，或Windows报告某地址无人监听
                if (ex.SocketErrorCode != SocketError.TimedOut && ex.SocketErrorCode != SocketError.WouldBlock
                    && ex.SocketErrorCode != SocketError.ConnectionReset)
                    throw;
                return;
            }
            string strIp = ep.Address.ToString();
            lock (m_lock)
            {
                int nIndex = m_listIpAddress.IndexOf(strIp);
                if (nIndex >= 0)
                {
                    m_listHeartPackage[nIndex] = byReply;
                }
                else
                {
                    // The packet goes in first, so a reader that walks the address list always
                    // finds the packet at the same index.
                    m_listHeartPackage.Add(byReply);
                    m_listIpAddress.Add(strIp);
                }
            }
        }
    }
}
