using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using SP.Utilities;
using Xunit;

namespace ElteRio.Tests
{
    /// <summary>
    /// A player played by the test on a loopback address for the program's whole run: it answers
    /// search and heartbeat with its heartbeat packet, keeps the datagrams, commands and uploads
    /// it gets, and sends the replies the test gives it to the program's listener.
    /// </summary>
    public sealed class TestPlayer : IDisposable
    {
        public readonly string Ip;
        public readonly BlockingCollection<byte[]> Datagrams = new BlockingCollection<byte[]>();
        public readonly BlockingCollection<JObject> Commands = new BlockingCollection<JObject>();
        public readonly BlockingCollection<byte[]> Uploads = new BlockingCollection<byte[]>();
        private readonly UdpClient m_udp;
        private readonly TcpListener m_commands;
        private readonly TcpListener m_files;

        public TestPlayer(string strIp, string strName)
        {
            Ip = strIp;
            byte[] heartbeat = NetworkTests.PlayerHeartbeat(strName, 1, 2);
            m_udp = new UdpClient(new IPEndPoint(IPAddress.Parse(strIp), Flag.UdpPortNumber));
            m_commands = new TcpListener(IPAddress.Parse(strIp), 5762);
            m_files = new TcpListener(IPAddress.Parse(strIp), Flag.TcpPortNumber);
            m_commands.Start();
            m_files.Start();
            Loop(() =>
            {
                IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
                byte[] data = m_udp.Receive(ref ep);
                Datagrams.Add(data);
                if (data[5] != 3)
                    m_udp.Send(heartbeat, heartbeat.Length, ep);
            });
            Loop(() => Commands.Add(JObject.Parse(Encoding.UTF8.GetString(Accept(m_commands)))));
            Loop(() => Uploads.Add(Accept(m_files)));
        }

        private static void Loop(Action action)
        {
            new Thread(() =>
            {
                try
                {
                    while (true)
                        action();
                }
                catch (Exception)
                {
                    // the player was closed
                }
            }) { IsBackground = true }.Start();
        }

        private static byte[] Accept(TcpListener listener)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (MemoryStream ms = new MemoryStream())
            {
                client.GetStream().CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The next command with these codes; the ones before it are dropped.
        /// </summary>
        public JObject Next(int nCmd, int nOpr)
        {
            JObject cmd;
            while (Commands.TryTake(out cmd, 10000))
            {
                if ((int)cmd["cmd_code"] == nCmd && (int)cmd["opr_code"] == nOpr)
                    return cmd;
            }
            throw new TimeoutException(nCmd + "/" + nOpr + " never came");
        }

        public void Drop()
        {
            JObject cmd;
            while (Commands.TryTake(out cmd)) { }
        }

        /// <summary>
        /// Sends a reply to the program's listener, from the player's address.
        /// </summary>
        public void Reply(string strJson)
        {
            using (TcpClient client = new TcpClient(new IPEndPoint(IPAddress.Parse(Ip), 0)))
            {
                client.Connect(IPAddress.Loopback, Flag.ListenPortNumber);
                byte[] data = Encoding.UTF8.GetBytes(JObject.Parse(strJson).ToString());
                client.GetStream().Write(data, 0, data.Length);
            }
        }

        public void Dispose()
        {
            m_udp.Close();
            m_commands.Stop();
            m_files.Stop();
        }
    }
}
