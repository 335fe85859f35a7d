using System.Collections.Generic;
using System.ComponentModel;

namespace SP.InternetPort
{
    /// <summary>
    /// The older main window's names for the search and heartbeat of CUdpOperate.
    /// </summary>
    public class CSearchIP : CUdpOperate
    {
        public bool ISContinue
        {
            get { return m_continueSearch; }
            set { m_continueSearch = value; }
        }

        public List<string> ipaddress
        {
            get { return m_listIpAddress; }
        }

        public List<byte[]> HeartPackage
        {
            get { return m_listHeartPackage; }
        }

        public void GetIP()
        {
            SearchDevice();
        }

        /// <summary>
        /// Sends byHeart until bw is cancelled, then byReply as the exit packet; false when the
        /// socket fails.
        /// </summary>
        public bool Heart(byte[] byHeart, byte[] byReply, BackgroundWorker bw)
        {
            if (!Heart(byHeart, bw))
                return false;
            CloseHeart(byReply);
            return true;
        }
    }
}
