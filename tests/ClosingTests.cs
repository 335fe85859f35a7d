/*
 * Closes the main window, waits at Gate for the exit heartbeat, then binds the program's listen
 * port, which throws while the port is still in use.
 */
using System.Net;
using System.Net.Sockets;
using SP.Utilities;
using Xunit;

namespace ElteRio.Tests
{
    public class ClosingTests
    {
        [Fact]
        public void ClosingTheWindowSendsTheExitHeartbeatAndStopsTheListener()
        {
            using (App app = new App())
            {
                app.Run(() => app.Form.Close());
                byte[] packet;
                // Datagrams are skipped until one with 3 in byte 5 arrives.
                do
                    Assert.True(app.Gate.Datagrams.TryTake(out packet, 10000));
                while (packet[5] != 3);
                System.Threading.Thread.Sleep(500);
                TcpListener listener = new TcpListener(IPAddress.Any, Flag.ListenPortNumber);
                listener.Start();
                listener.Stop();
            }
        }
    }
}
