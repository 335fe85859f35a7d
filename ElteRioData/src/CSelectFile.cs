/*
 * Records the state of one chosen file: its name, filter index, breakpoint, index and end flag.
 * The breakpoint is a long, so it can hold offsets beyond int range.
 */
namespace ElteRio.Data
{
    /// <summary>
    /// 选取文件
    /// </summary>
    public class CSelectFile
    {
        /// <summary>
        /// 文件名
        /// </summary>
        private string m_FileName;
        public string m_strFileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }
        /// <summary>
        /// 文件滤镜
        /// </summary>
        private int m_FilterIndex;
        public int m_nFilterIndex
        {
            get { return m_FilterIndex; }
            set { m_FilterIndex = value; }
        }
        /// <summary>
        /// 断点
        /// </summary>
        private long m_BreakPoint;
        public long m_lBreakPoint
        {
            get { return m_BreakPoint; }
            set { m_BreakPoint = value; }
        }
        /// <summary>
        /// 文件索引
        /// </summary>
        private int m_FileIndex;
        public int m_nFileIndex
        {
            get { return m_FileIndex; }
            set { m_FileIndex = value; }
        }
        /// <summary>
        /// 是否结束
        /// </summary>
        private bool m_End;
        public bool m_IsEnd
        {
            get { return m_End; }
            set { m_End = value; }
        }

        /// <summary>
        /// Sets nothing, so the name starts null, the numbers zero and the end flag false.
        /// </summary>
        public CSelectFile()
        {

        }
    }
}
