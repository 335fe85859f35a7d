/*
 * Exercises the UDP search and heartbeat, the TCP listener and sender, and the heartbeat parser
 * against fake players bound to their own loopback addresses. UdpPlayer stands in for a player: it
 * answers each datagram with a packet built by PlayerHeartbeat and keeps what it received so tests
 * can inspect the outgoing packets. CUdpOperate keeps its found addresses and heartbeat packets in
 * static lists, so each test clears them before use.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using ElteRio.Data;
using ElteRio.GUI;
using SP.InternetPort;
using SP.Utilities;
using Xunit;

namespace ElteRio.Tests
{
    public class NetworkTests
    {
        public NetworkTests()
        {
            // xUnit builds a new instance for every test, so this runs before each one.
            Loopback.PointSettings();
        }

        /// <summary>
        /// A player's answer to search and heartbeat: the packet head, its user id, name and
        /// password, its play windows and its address.
        /// </summary>
        public static byte[] PlayerHeartbeat(string strName, params byte[] windowIds)
        {
            // Bytes 6 to 9 hold the user id, and the parser reads 0,0,1,2 as 258 (1*256+2). Bytes
            // 10 and 11 hold the name length.
            List<byte> list = new List<byte> { (byte)'A', (byte)'N', (byte)'D', 1, (byte)'P', 2, 0, 0, 1, 2, 0, (byte)strName.Length };
            list.AddRange(System.Text.Encoding.ASCII.GetBytes(strName));
            // Password length 3, then "123" at bytes 18 to 20, then the window count at byte 21.
            list.AddRange(new byte[] { 0, 3, (byte)'1', (byte)'2', (byte)'3', (byte)windowIds.Length });
            foreach (byte id in windowIds)
                list.AddRange(new byte[] { id, 0, 1, 5 });
            // These last four bytes are the address the parser reports as m_strLocalIP.
            list.AddRange(new byte[] { 127, 0, 0, 21 });
            return list.ToArray();
        }

        /// <summary>
        /// Answers every datagram with the heartbeat and keeps the ones it got.
        /// </summary>
        private static Task<List<byte[]>> UdpPlayer(UdpClient udp, byte[] heartbeat, int nCount)
        {
            // Receive blocks until a datagram arrives, so the task ends only after nCount
            // datagrams. The tests bound their waits with timeouts.
            return Task.Run(() =>
            {
                List<byte[]> got = new List<byte[]>();
                while (got.Count < nCount)
                {
                    IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
                    got.Add(udp.Receive(ref ep));
                    // The reply goes to the sender's own endpoint, as taken from Receive.
                    udp.Send(heartbeat, heartbeat.Length, ep);
                }
                return got;
            });
        }

        [Fact]
        public void SearchCollectsThePlayersOfBothSettingListsAndTheirHeartbeatsParse()
        {
            using (UdpClient player1 = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.21"), Flag.UdpPortNumber)))
            using (UdpClient player2 = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.22"), Flag.UdpPortNumber)))
            {
                Task<List<byte[]>> got1 = UdpPlayer(player1, PlayerHeartbeat("Hall", 1, 2), 1);
                Task<List<byte[]>> got2 = UdpPlayer(player2, PlayerHeartbeat("Gate", 3), 1);
                CUdpOperate udp = new CUdpOperate();
                // The address list is static, so entries left by another test would change the
                // count.
                udp.ClearIpList();
                udp.m_continueSearch = true;
                Task search = Task.Run(() => udp.SearchDevice());
                Assert.True(Task.WaitAll(new Task[] { got1, got2 }, 10000));
                // Gives the search time to record both replies before it is stopped.
                Thread.Sleep(500);
                udp.StopSearch();
                Assert.True(search.Wait(5000));

                // Byte 5 of the search packet is 1, where the heartbeat uses 2 and the exit packet
                // 3.
                Assert.Equal((byte)1, got1.Result[0][5]);
                List<string> ips = CUdpOperate.m_listIpAddress;
                Assert.Equal(2, ips.Count);
                CDeviceData dev = new CDeviceData();
                // m_listHeartPackage is indexed in step with m_listIpAddress, so the address's
                // index picks its packet.
                Assert.True(CDeviceMethod.AnalysisHeart(CUdpOperate.m_listHeartPackage[ips.IndexOf("127.0.0.21")], ref dev));
                Assert.Equal("Hall", dev.m_strUserName);
                Assert.Equal("123", dev.m_strPassword);
                Assert.Equal(258, dev.m_nUserId);
                Assert.Equal(new[] { 1, 2 }, dev.m_listPlayWindow.ConvertAll(w => w.m_nID));
                Assert.Equal("127.0.0.21", dev.m_strLocalIP);
                Assert.Contains("127.0.0.22", ips);
            }
        }

        [Fact]
        public void HeartbeatGoesOnUntilCloseHeartWhichSendsTheExitPacket()
        {
            using (UdpClient player = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.21"), Flag.UdpPortNumber)))
            {
                // Two datagrams are expected: the first heartbeat and the exit packet from
                // CloseHeart.
                Task<List<byte[]>> got = UdpPlayer(player, PlayerHeartbeat("Hall", 1), 2);
                CUdpOperate udp = new CUdpOperate();
                udp.ClearIpList();
                byte[] heart = CDeviceProtocol.HeartPacketpage(7, "(Default)", "123", "10.0.0.5", 2);
                Task<bool> beat = Task.Run(() => udp.Heart(heart));
                // Leaves time for at least one beat and its answer.
                Thread.Sleep(1000);
                Assert.Contains("127.0.0.21", CUdpOperate.m_listIpAddress);
                udp.CloseHeart(CDeviceProtocol.HeartPacketpage(7, "(Default)", "123", "10.0.0.5", 3));
                Assert.True(beat.Wait(5000));
                Assert.True(beat.Result);
                Assert.True(got.Wait(5000));
                Assert.Equal(heart, got.Result[0]);
                // The exit packet carries 3 at byte 5, the last argument passed to
                // HeartPacketpage.
                Assert.Equal((byte)3, got.Result[1][5]);
            }
        }

        [Fact]
        public void ListenerHandsEachMessageAndItsSenderToTheCallback()
        {
            TaskCompletionSource<string> received = new TaskCompletionSource<string>();
            // StartListening blocks until stopped, so it runs on its own thread. TrySetResult
            // keeps any later callback from throwing.
            Thread listen = new Thread(() => AsynchronousSocketListener.StartListening((msg, ip) => received.TrySetResult(ip + " " + msg)));
            listen.Start();
            // Lets the listener bind before the client connects.
            Thread.Sleep(300);
            // Binding the client to its own address makes the callback's ip show which sender it
            // was.
            using (TcpClient player = new TcpClient(new IPEndPoint(IPAddress.Parse("127.0.0.23"), 0)))
            {
                player.Connect(IPAddress.Loopback, Flag.ListenPortNumber);
                byte[] reply = CDataChange.GetBytes("{\"cmd_code\":85,\"opr_code\":3,\"content\":{\"max\":100,\"cur\":40}}");
                player.GetStream().Write(reply, 0, reply.Length);
            }
            Assert.True(received.Task.Wait(5000));
            // Ends StartListening so the thread can be joined.
            AsynchronousSocketListener.StopAsynchronousSocket();
            Assert.True(listen.Join(5000));
            Assert.Equal("127.0.0.23 {\"cmd_code\":85,\"opr_code\":3,\"content\":{\"max\":100,\"cur\":40}}", received.Task.Result);
        }

        [Fact]
        public void SendDataReportsARefusedConnection()
        {
            // Nothing listens on this address and port, so the connection is refused and SendData
            // returns false.
            Assert.False(new TCPSend().SendData("127.0.0.24", 5762, new byte[] { 1 }));
        }

        [Theory]
        [InlineData(11)]   // first check: no user id and name length (bytes 6 to 11)
        [InlineData(15)]   // second check: the name or the password length after it cut short
        [InlineData(21)]   // third check: the password or the window count (byte 21) after it cut short
        [InlineData(30)]   // fourth check: the windows or the address after them cut short
        public void AnalysisHeartRefusesAShortPacket(int nLength)
        {
            // With two windows the full packet is 34 bytes, and each cut length ends inside a
            // different field.
            byte[] full = PlayerHeartbeat("Hall", 1, 2);
            byte[] cut = new byte[nLength];
            System.Array.Copy(full, cut, nLength);
            CDeviceData dev = new CDeviceData();
            Assert.False(CDeviceMethod.AnalysisHeart(cut, ref dev));
            // Even at length 30, where both windows are complete, no window is kept, so a refused
            // packet leaves dev's window list empty.
            Assert.Empty(dev.m_listPlayWindow);
        }
    }
}
