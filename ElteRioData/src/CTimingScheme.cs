/*
 * Describes a timing scheme: the window and scheme IDs, a name, and a clock type and box. It also
 * holds an execute flag kept as an int, the text movement speed, color, direction, size and
 * position, the text itself, a start time kept as a string, and a list of program entries. The
 * default constructor leaves every field empty. The copying constructor duplicates another scheme
 * and gives the copy its own list, so the two can then change independently.
 */
using System.Collections.Generic;

namespace ElteRio.Data
{
    /// <summary>
    /// 定时方案
    /// </summary>
    public class CTimingScheme
    {
        //窗体Id
        private int m_WindowId;
        public int m_nWindowId
        {
            get { return m_WindowId; }
            set { m_WindowId = value; }
        }

        //方案Id
        private int m_ProId;
        public int m_nProId
        {
            get { return m_ProId; }
            set { m_ProId = value; }
        }

        //方案名称
        private string m_ProName;
        public string m_strProName
        {
            get { return m_ProName; }
            set { m_ProName = value; }
        }

        //时钟类别 1.数字式 2.数字式动态数字 3.表盘时钟 4.表盘时钟动态数字
        private int m_ClockType;
        /// <summary>
        /// A new scheme has clock type 0, which is outside the 1 to 4 range listed above, until a
        /// value is set.
        /// </summary>
        public int m_nClockType
        {
            get{ return m_ClockType;}
            set{ m_ClockType = value;}
        }

        //坐标X
        private int m_ClockX;
        public int m_nClockX
        {
            get { return m_ClockX;}
            set { m_ClockX=value;}
        }

        //坐标Y
        private int m_ClockY;
        public int m_nClockY
        {
            get { return m_ClockY;}
            set { m_ClockY=value;}
        }

        //宽度
        private int m_ClockW;
        public int m_nClockW
        {
            get { return m_ClockW;}
            set { m_ClockW=value;}
        }

        //高度
        private int m_ClockH;
        public int m_nClockH
        {
            get { return m_ClockH; }
            set { m_ClockH = value; }
        }

        //是否执行
        private int m_IsExec;
        /// <summary>
        /// Stored as an int rather than a bool, and no value range is enforced here.
        /// </summary>
        public int m_nIsExec
        {
            get{ return m_IsExec;}
            set{ m_IsExec = value;}
        }

        //移动速度
        private int m_MoveSpeed;
        public int m_nMoveSpeed
        {
            get{ return m_MoveSpeed;}
            set{ m_MoveSpeed = value;}
        }

        //字体颜色
        private int m_WordColor;
        public int m_nWordColor
        {
            get { return m_WordColor; }
            set { m_WordColor = value;}
        }

        //方向
        private int m_WordOri;
        public int m_nWordOri
        {
            get { return m_WordOri; }
            set { m_WordOri = value;}
        }

        //字体大小
        private int m_WordSize;
        public int m_nWordSize
        {
            get { return m_WordSize; }
            set { m_WordSize = value;}
        }

        //位置定位X
        private int m_WordPosX;
        public int m_nWordPosX
        {
            get { return m_WordPosX; }
            set { m_WordPosX = value;}
        }

        //位置定位Y
        private int m_WordPosY;
        public int m_nWordPosY
        {
            get { return m_WordPosY; }
            set { m_WordPosY = value;}
        }

        //位置定位Z
        private int m_WordPosZ;
        public int m_nWordPosZ
        {
            get { return m_WordPosZ; }
            set { m_WordPosZ = value;}
        }

        //文本内容
        private string m_TextContent;
        public string m_strTextContent
        {
            get { return m_TextContent; }
            set { m_TextContent = value;}
        }

        //开始时间
        private string m_Time;
        /// <summary>
        /// The start time is kept as text and never parsed here, so its format is not checked.
        /// </summary>
        public string m_strTime
        {
            get { return m_Time; }
            set { m_Time = value;}
        }

        //节目表
        private List<string> m_PlayList;
        public List<string> m_listPlay
        {
            get { return m_PlayList; }
            set { m_PlayList = value;}
        }

        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <param name="buff"></param>
        public CTimingScheme(CTimingScheme buff)
        {
            // Value fields are copied directly, and string fields share the same instances, which
            // is harmless because strings are immutable. A null buff throws NullReferenceException
            // here.
            m_nWindowId = buff.m_nWindowId;
            m_nProId = buff.m_nProId;
            m_strProName = buff.m_strProName;
            m_nClockType = buff.m_nClockType;
            m_nClockX = buff.m_nClockX;
            m_nClockY = buff.m_nClockY;
            m_nClockW = buff.m_nClockW;
            m_nClockH = buff.m_nClockH;
            m_nIsExec = buff.m_nIsExec;
            m_nMoveSpeed = buff.m_nMoveSpeed;
            m_nWordColor = buff.m_nWordColor;
            m_nWordOri = buff.m_nWordOri;
            m_nWordSize = buff.m_nWordSize;
            m_nWordPosX = buff.m_nWordPosX;
            m_nWordPosY = buff.m_nWordPosY;
            m_nWordPosZ = buff.m_nWordPosZ;
            m_strTextContent = buff.m_strTextContent;
            m_strTime = buff.m_strTime;
            // A new list, filled with string.Copy instances, keeps the copy's play list separate:
            // if the source holds two entries and the copy adds a third, the source still has two.
            // A null source list throws at the Count check.
            m_listPlay = new List<string>();
            for (int i = 0; i < buff.m_listPlay.Count; ++i)
            {
                m_listPlay.Add(string.Copy(buff.m_listPlay[i]));
            }
        }

        /// <summary>
        /// Only the play list is created; the name, text and time strings stay null and every int
        /// stays zero.
        /// </summary>
        public CTimingScheme()
        {
            m_listPlay = new List<string>();
        }
    }
}
