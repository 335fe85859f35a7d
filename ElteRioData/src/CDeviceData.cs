/*
 * Holds the settings for one device: its IP, media file paths, play windows, the user ID, name and
 * password, the client IP, maximum volume and timing schemes. Every property passes straight
 * through to its private field with no checks. The list properties hand out and accept the list
 * object itself, so a change made through any reference is seen by every holder of that list.
 */
using System.Collections.Generic;


namespace ElteRio.Data
{
    /// <summary>
    /// 设备数据
    /// </summary>
    public class CDeviceData
    {
        /// <summary>
        /// 设备IP
        /// </summary>
        private string m_Ip;
        public string m_strIp
        {
            get { return m_Ip; }
            set { m_Ip = value; }
        }

        /// <summary>
        /// 播放素材，只维护媒体文件路径
        /// </summary>
        private List<string> m_MediaList;
        public List<string> m_listMedia
        {
            get { return m_MediaList; }
            set { m_MediaList = value; }
        }

        /// <summary>
        /// 播放窗体
        /// </summary>
        private List<CPlayWindow> m_PlayWindowList;
        public List<CPlayWindow> m_listPlayWindow
        {
            get { return m_PlayWindowList; }
            set { m_PlayWindowList = value; }
        }

        //用户ID
        private int m_UserId;
        /// <summary>
        /// The user ID, name, password and client IP match the parameters of
        /// CDeviceProtocol.HeartPacketpage, whose IP argument must be dotted four-part text.
        /// </summary>
        public int m_nUserId
        {
            get { return m_UserId; }
            set { m_UserId = value; }
        }

        //用户姓名
        private string m_UserName;
        public string m_strUserName
        {
            get { return m_UserName; }
            set { m_UserName = value; }
        }

        //用户名密码
        private string m_Password;
        public string m_strPassword
        {
            get { return m_Password; }
            set { m_Password = value; }
        }

        //客户端IP
        private string m_LocalIP;
        public string m_strLocalIP
        {
            get { return m_LocalIP; }
            set { m_LocalIP = value; }
        }

        //最大音量
        private int m_MaxVol;
        public int m_nMaxVol
        {
            get { return m_MaxVol; }
            set { m_MaxVol = value; }
        }

        //定时方案数组
        private List<CTimingScheme> m_TimingSchemeList;
        public List<CTimingScheme> m_listTimingScheme
        {
            get { return m_TimingSchemeList; }
            set { m_TimingSchemeList = value;}
        }

        /// <summary>
        /// Only the three lists are created here; the strings stay null and the ints zero until
        /// set, and a setter can still replace a list with null.
        /// </summary>
        public CDeviceData()
        {
            m_listMedia = new List<string>();
            m_listPlayWindow = new List<CPlayWindow>();
            m_listTimingScheme = new List<CTimingScheme>();
        }
    }
}
