using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using SP.InternetPort;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElteRio.Tests
{
    public static class Loopback
    {
        /// <summary>
        /// Points search and heartbeat at the players the tests open, 127.0.0.21 and 127.0.0.22.
        /// </summary>
        public static void PointSettings()
        {
            TcpSetting.Default.SearchIPs = new StringCollection { "127.0.0.21" };
            TcpSetting.Default.NetPorts = new StringCollection { "127.0.0.22" };
        }
    }

    /// <summary>
    /// A player played by the test on a loopback address: takes one TCP connection and keeps
    /// what arrives until the sender closes it.
    /// </summary>
    public sealed class TcpPeer : IDisposable
    {
        private readonly TcpListener m_listener;
        private readonly Task<byte[]> m_received;

        public TcpPeer(string strIp, int nPort)
        {
            m_listener = new TcpListener(IPAddress.Parse(strIp), nPort);
            m_listener.Start();
            m_received = Task.Run(() =>
            {
                using (TcpClient client = m_listener.AcceptTcpClient())
                using (MemoryStream ms = new MemoryStream())
                {
                    client.GetStream().CopyTo(ms);
                    return ms.ToArray();
                }
            });
        }

        public byte[] Received()
        {
            Assert.True(m_received.Wait(15000), "nothing arrived");
            return m_received.Result;
        }

        public void Dispose()
        {
            m_listener.Stop();
        }
    }
}
