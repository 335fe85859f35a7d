/*
 * Sends a list of byte packets to a host over a new TCP connection, one packet at a time, and
 * reports progress through a BackgroundWorker. Send starts each write with BeginWrite and then
 * blocks on the instance's sendDone event until the EndSend callback finishes the write and sets
 * it. The caller therefore sees the writes one after another even though the writes themselves are
 * asynchronous. EndSend passes a write error back through sendError, which Send checks after each
 * wait. DestroySocket tears the stream down after a successful run and after any caught failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using SP.Utilities;
using System.ComponentModel;
namespace SP.InternetPort
{
    public class ClientAsynchronous
    {
        #region Event
        public delegate void SendCompletedEventHandler(string message);       //定义了一个发送完成事件的委托
        public event SendCompletedEventHandler SendCompleted;                 //这是一个事件了，Main里需要+=注册
        private void OnSendCompleted(string message)  //处理事件的方法
        {
            if (SendCompleted != null)                //表示有订阅者
                SendCompleted(message);               //触发事件，通知Main
        }
        #endregion
        private Encoding encode = System.Text.Encoding.Default;
        // ManualResetEvent instances signal completion.
        //ManualResetEvent 将线程置于阻止状态；通过TreadStart代理传入另外一个线程的方法内部，可以调用Set()方法，使线程从阻止状态退出.
        //当调用ManualResetEvent中的WaitOne等待线程(主线程)时，ManualResetEvent会进入目的线程(方法段)等待状态，只有将ManualResetEvent置为传导态(signaled)，来表示收到信号。
        private static ManualResetEvent connectDone = new ManualResetEvent(false);
        private static ManualResetEvent receiveDone = new ManualResetEvent(false);
        /// <summary>
        /// Each instance has its own. Send resets sendDone before each write and waits for EndSend
        /// to set it, which keeps writes from overlapping on the stream.
        /// </summary>
        private ManualResetEvent sendDone = new ManualResetEvent(false);
        /// <summary>
        /// The error of the last write, set by EndSend; Send stops at it.
        /// </summary>
        private Exception sendError;
       /// <summary>
       /// Packet 0 goes first and is followed by a one-second pause. The remaining packets follow
       /// with 10 ms between them. Progress runs 0, 1, …, data.Count, so three packets report 0, 1,
       /// 2 and 3. Send returns true after the last packet. It returns false when anything inside
       /// the try throws, such as an empty list, a write error, or a worker whose
       /// WorkerReportsProgress is off.
       /// </summary>
       public bool Send(string host, int port, List<byte[]> data, BackgroundWorker bw)
        {
            // Connecting happens here, outside the try, so an unreachable host reaches the caller
            // as an exception rather than as a false return.
            TcpClient client = new TcpClient(host, port);
            Console.WriteLine("建立连接.");
            NetworkStream stream = client.GetStream();
            stream.WriteTimeout = 3000;
            try
            {
                //发送数据
                sendDone.Reset();
                bw.ReportProgress(0);
                // The stream is passed as the async state so that EndSend can call EndWrite on the
                // same stream.
                stream.BeginWrite(data[0], 0, data[0].Length, new AsyncCallback(EndSend), stream);
                Console.WriteLine("当前发送的包为头包.");
                sendDone.WaitOne();
                if (sendError != null)
                    throw sendError;
                bw.ReportProgress(1);
                //必须加上延时，不然卡的发不进去
                System.Threading.Thread.Sleep(1000);
                for (int i = 1; i < data.Count; i++)
                {
                    System.Threading.Thread.Sleep(10);
                    sendDone.Reset();
                    // Send.
                    stream.BeginWrite(data[i], 0, data[i].Length, new AsyncCallback(EndSend), stream);
                    sendDone.WaitOne();
                    if (sendError != null)
                        throw sendError;
                    Console.WriteLine("当前发送的包序号:" + (i + 1));
                    bw.ReportProgress(i + 1);
                }
                Console.WriteLine("发送完成");
                //必须加上延时，不然卡的发不进去
                System.Threading.Thread.Sleep(1000);
                DestroySocket(stream);      //断开连接
            }
            catch { Console.WriteLine("异常");  DestroySocket(stream); return false; }
            return true;
        }
     
        private void EndSend(IAsyncResult ar)
        {
            try
            {
                NetworkStream clientSocket = (NetworkStream)ar.AsyncState;
                clientSocket.EndWrite(ar);
                Console.WriteLine("EndSend");
                sendDone.Set();
            }
            catch (Exception ex)
            {
                Console.WriteLine("EndSend异常!");
                // The event is set on failure too, so Send never blocks here; Send then stops and
                // returns false.
                sendError = ex;
                sendDone.Set();
            }
        }
        private void DestroySocket(NetworkStream networkStream)
        {
            Console.WriteLine("DestroySocket");
            if (networkStream != null)
            {
                networkStream.Dispose();
                networkStream.Close();
                networkStream = null;
            }
        }
        private byte[] AddStartMark(byte[] data)
        {
            List<byte> massages = new List<byte>();
            return massages.ToArray();
        }
    }
}
