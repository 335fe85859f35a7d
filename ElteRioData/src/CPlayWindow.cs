/*
 * Models a play window and the entries of its play list. Each CPlayWindow owns a list of CPlayList
 * items, each holding a file path, an index and a selection value. The window also holds a play
 * mode, a switch mode, an interval in seconds, a volume, an ID and a position type. Properties
 * pass straight through to private fields, so the value rules in the comments are not enforced
 * here.
 */
using System.Collections.Generic;

namespace ElteRio.Data
{
    /// <summary>
    /// 播放窗体
    /// </summary>
    public class CPlayWindow
    {
        /// <summary>
        /// 播放列表（视频文件）
        /// </summary>
        private List<CPlayList> m_PlayList;
        public List<CPlayList> m_listPlay
        {
            get { return m_PlayList; }
            set { m_PlayList = value; }
        }

        private int m_PlayMode;
        public int m_nPlayMode
        {
            get { return m_PlayMode; }
            set { m_PlayMode = value; }
        }

        /// <summary>
        /// 文字类型分几种：不显示、上下滚动、左右滚动、淡入淡出
        /// 为了兼容以前的版本，让1,2,3,4不变，然后加5,6.将文字可视进行区分
        /// </summary>
        private int m_SwitchMode;
        public int m_nSwitchMode
        {
            get { return m_SwitchMode; }
            set { m_SwitchMode = value; }
        }

        /// <summary>
        /// 播放间隔时间 单位:秒
        /// </summary>
        private int m_SwitchTime;
        public int m_nSwitchTime
        {
            get { return m_SwitchTime; }
            set { m_SwitchTime = value; }
        }

        /// <summary>
        /// 窗体音量
        /// </summary>
        private int m_Vol;
        public int m_nVol
        {
            get { return m_Vol; }
            set { m_Vol = value; }
        }
       
        /// <summary>
        /// 窗体ID
        /// </summary>
        private int m_nId;
        public int m_nID
        {
            get { return m_nId; }
            set { m_nId = value; }
        }
        /// <summary>
        /// 窗体位置 ：字幕、滚动字幕与播放列表不能同时出现
        /// 类型0字幕1滚动字幕2播放列表
        /// </summary>
        private int m_Pos;
        public int m_nPos
        {
            get { return m_Pos; }
            set { m_Pos = value; }
        }

        /// <summary>
        /// Only the play list is created; every int field starts at zero, so a new window has ID 0,
        /// volume 0 and position type 0, the subtitle type, until set.
        /// </summary>
        public CPlayWindow()
        {
            m_listPlay = new List<CPlayList>();
        }
    }

    /// <summary>
    /// 播放列表
    /// </summary>
    public class CPlayList
    {
        /// <summary>
        /// 文件路径
        /// </summary>
        private string m_PlayPath;
        public string m_strPath
        {
            get { return m_PlayPath; }
            set { m_PlayPath = value; }
        }

        /// <summary>
        /// 文件Id，第几个
        /// </summary>
        private int m_Id;
        public int m_nId
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        /// <summary>
        /// Selection is an int rather than a bool and starts at zero; nothing here limits it to
        /// particular values.
        /// </summary>
        private int m_Selected;
        public int m_nSelected
        {
            get { return m_Selected; }
            set { m_Selected = value; }
        }
    }
}
