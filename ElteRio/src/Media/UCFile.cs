using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SP.Utilities;

namespace ElteRio.Media
{
    /// <summary>
    /// 媒体文件行（61像素高）：勾选框、文件名；本地文件另有上传进度，按页计
    /// </summary>
    public class UCFile : UserControl
    {
        public string m_strFileName;
        public int m_nFilterIndex;
        public bool m_bCheck = false;
        /// <summary>
        /// Pages of the upload the device has taken, 0 when none or when the upload ended.
        /// </summary>
        public int m_nBreakPage = 0;

        private readonly MediaInterface m_parent;
        private int m_nFileIndex;
        private readonly CheckBox m_checkFile;
        private readonly ProgressBar m_pbarSend;

        public UCFile(string strFileName, int nFilterIndex, bool bLocal, MediaInterface parent, int nFileIndex)
        {
            m_strFileName = strFileName;
            m_nFilterIndex = nFilterIndex;
            m_parent = parent;
            Size = new Size(650, 61);
            SetFileIndex(nFileIndex);
            m_checkFile = new CheckBox { Location = new Point(10, 20), Size = new Size(20, 20) };
            m_checkFile.CheckedChanged += delegate
            {
                m_bCheck = m_checkFile.Checked;
                m_parent.SetFileCheck(m_nFileIndex, m_bCheck);
            };
            Label lblName = new Label { Text = Path.GetFileName(strFileName), Location = new Point(40, 8), Size = new Size(590, 20), ForeColor = Color.White };
            Label lblPath = new Label { Text = strFileName, Location = new Point(40, 28), Size = new Size(590, 14), ForeColor = Color.LightGray };
            //进度：头包一步，之后每页一步
            m_pbarSend = new ProgressBar { Location = new Point(40, 44), Size = new Size(590, 10), Visible = bLocal };
            if (bLocal)
                m_pbarSend.Maximum = (int)Math.Ceiling(new FileInfo(strFileName).Length / Flag.FilePageLen) + 1;
            Controls.Add(m_checkFile);
            Controls.Add(lblName);
            Controls.Add(lblPath);
            Controls.Add(m_pbarSend);
        }

        public void SetCheckBox(bool bCheck)
        {
            m_checkFile.Checked = bCheck;
        }

        /// <summary>
        /// The row's place in its list, which sets where it stands.
        /// </summary>
        public void SetFileIndex(int nFileIndex)
        {
            m_nFileIndex = nFileIndex;
            Location = new Point(0, nFileIndex * 61);
        }

        /// <summary>
        /// nPos counts the header packet as the first step, so nPos - 1 pages have gone.
        /// </summary>
        public void SetProgressPos(int nPos)
        {
            m_pbarSend.Value = Math.Min(nPos, m_pbarSend.Maximum);
            m_nBreakPage = Math.Max(nPos - 1, 0);
        }

        /// <summary>
        /// The upload ended: whole when bSuccess, else dropped, so the next one starts over.
        /// </summary>
        public void EndSend(bool bSuccess)
        {
            m_nBreakPage = 0;
            m_pbarSend.Value = bSuccess ? m_pbarSend.Maximum : 0;
        }
    }
}
