/*
 * Drives the program's device and upload methods directly against TCP peers and listeners on
 * loopback addresses, with no window. A command must arrive as one JSON object. An upload must
 * arrive as a JSON header line ending in a newline, followed by the file's bytes, with progress
 * reported through a BackgroundWorker. The failure tests either make the player drop the
 * connection or leave nothing listening. The stuck-upload test keeps one player from reading while
 * a second upload runs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ElteRio.Data;
using ElteRio.GUI;
using Newtonsoft.Json.Linq;
using SP.Utilities;
using Xunit;

namespace ElteRio.Tests
{
    public class CommandTests
    {
        private readonly CDeviceData m_device = new CDeviceData { m_strIp = "127.0.0.31" };

        private static JObject Command(TcpPeer peer)
        {
            return JObject.Parse(Encoding.UTF8.GetString(peer.Received()));
        }

        [Fact]
        public void DeviceCommandArrivesAsJsonOnPort5762()
        {
            using (TcpPeer peer = new TcpPeer("127.0.0.31", 5762))
            {
                Assert.True(new CDeviceMethod().SetDeviceColor(m_device, 10, 20, 30));
                // The three colour arguments appear as red, green and blue in content, under
                // cmd_code 85 (0x55).
                Assert.True(JToken.DeepEquals(JObject.Parse("{cmd_code:85,opr_code:8,content:{red:10,green:20,blue:30}}"), Command(peer)));
            }
        }

        /// <summary>
        /// Uploads a file of two and a half pages and returns the header line, the bytes after it
        /// and the progress steps.
        /// </summary>
        private static string Upload(byte[] file, out byte[] pages, out List<int> progress)
        {
            string strFile = Path.Combine(Path.GetTempPath(), "upload.mp4");
            File.WriteAllBytes(strFile, file);
            List<int> steps = new List<int>();
            BackgroundWorker bw = new BackgroundWorker { WorkerReportsProgress = true };
            bw.ProgressChanged += (s, e) => { lock (steps) steps.Add(e.ProgressPercentage); };
            byte[] received;
            using (TcpPeer peer = new TcpPeer("127.0.0.31", Flag.TcpPortNumber))
            {
                Assert.True(new CVideoMethod().SendFileToDevice(new CDeviceData { m_strIp = "127.0.0.31" }, strFile, 3, 0, bw));
                received = peer.Received();
            }
            // The header ends at the first newline; everything after it is the file's content as
            // sent in pages.
            int nEnd = System.Array.IndexOf(received, (byte)'\n');
            pages = received.Skip(nEnd + 1).ToArray();
            // ProgressChanged is posted to the thread pool when there is no synchronization
            // context, so the wait lets the last reports land, and sorting undoes the order they
            // landed in.
            System.Threading.Thread.Sleep(200);
            progress = steps.OrderBy(n => n).ToList();
            return Encoding.UTF8.GetString(received, 0, nEnd);
        }

        private static byte[] File250K()
        {
            // 256000 bytes is two and a half pages of 102400 bytes; the fixed seed gives the same
            // content each run.
            byte[] file = new byte[256000];
            new System.Random(5).NextBytes(file);
            return file;
        }

        [Fact]
        public void FileUploadArrivesWholeInPagesBehindItsHeader()
        {
            byte[] file = File250K();
            byte[] pages;
            List<int> progress;
            JObject head = JObject.Parse(Upload(file, out pages, out progress));
            Assert.True(JToken.DeepEquals(JObject.Parse("{cmd_code:87,opr_code:1,content:{name:'upload.mp4',type:3,size:256000,offset:0}}"), head));
            Assert.Equal(file, pages);
            Assert.Equal(new List<int> { 0, 1, 2, 3, 4 }, progress);
        }

        [Fact]
        public void FileUploadThatThePlayerBreaksOffReturnsFalse()
        {
            // one page behind the header: its write is the one that fails
            string strFile = Path.Combine(Path.GetTempPath(), "upload.mp4");
            File.WriteAllBytes(strFile, new byte[1000]);
            TcpListener listener = new TcpListener(IPAddress.Parse("127.0.0.31"), Flag.TcpPortNumber);
            listener.Start();
            // the player takes the connection and drops it at once
            Task.Run(() => listener.AcceptTcpClient().Client.Close(0));
            try
            {
                BackgroundWorker bw = new BackgroundWorker { WorkerReportsProgress = true };
                Assert.False(new CVideoMethod().SendFileToDevice(m_device, strFile, 3, 0, bw));
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void AnUploadStuckAtOnePlayerReportsNoPagesThatAnotherPlayersUploadSent()
        {
            // 32 MB: more than the loopback buffers hold for a player that reads nothing
            string strBig = Path.Combine(Path.GetTempPath(), "big.mp4");
            File.WriteAllBytes(strBig, new byte[32 * 1024 * 1024]);
            TcpListener stuck = new TcpListener(IPAddress.Parse("127.0.0.33"), Flag.TcpPortNumber);
            stuck.Start();
            Task<TcpClient> accepted = stuck.AcceptTcpClientAsync();
            int nProgress = 0;
            BackgroundWorker bw = new BackgroundWorker { WorkerReportsProgress = true };
            // Reports come on pool threads, so the lock and Max keep the highest step even when
            // they arrive out of order.
            bw.ProgressChanged += (s, e) => { lock (bw) nProgress = System.Math.Max(nProgress, e.ProgressPercentage); };
            Task<bool> big = Task.Run(() => new CVideoMethod().SendFileToDevice(new CDeviceData { m_strIp = "127.0.0.33" }, strBig, 3, 0, bw));
            int nStuckAt;
            // Waits until the progress holds still for 1.5 s, which is where the send blocks
            // because the stuck player reads nothing.
            do
            {
                nStuckAt = nProgress;
                Thread.Sleep(1500);
            }
            while (nProgress != nStuckAt);

            byte[] pages;
            List<int> progress;
            Upload(File250K(), out pages, out progress);
            Thread.Sleep(500);
            Assert.Equal(nStuckAt, nProgress);
            // Closing with a zero linger timeout resets the connection, so the blocked send fails
            // and the large upload returns within the 10 s wait.
            accepted.Result.Client.Close(0);
            stuck.Stop();
            Assert.True(big.Wait(10000));
            File.Delete(strBig);
        }

        [Fact]
        public void FileUploadToAPlayerThatRefusesReturnsFalse()
        {
            string strFile = Path.GetTempFileName();
            BackgroundWorker bw = new BackgroundWorker { WorkerReportsProgress = true };
            Assert.False(new CVideoMethod().SendFileToDevice(new CDeviceData { m_strIp = "127.0.0.32" }, strFile, 1, 0, bw));
        }
    }
}
