/*
 * Declares a value type that bundles an IP string, a path, an integer filter, a 64-bit breakpoint
 * and a BackgroundWorker, plus a callback delegate taking a message and an IP.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.ComponentModel;
using SP.Utilities;

namespace SP.InternetPort
{
    public struct FileInfoUser
    {
        public string strIp;
        public string strPath;
        public int nFilter;
        public Int64 lBreakPoint;
       
        public BackgroundWorker bw;
    }
    public delegate void ReceiveCallBackDelegate(string strMsg, string strIp);
}
