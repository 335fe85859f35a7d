/*
 * Dialog that lists the device's media by file name with check boxes. GetSelectList turns the
 * ticked rows back into full device paths.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ElteRio.Video
{
    /// <summary>
    /// 设备中的媒体：勾选要添加的文件
    /// </summary>
    public class FrmDeviceMedia : FrmOkCancel
    {
        private readonly List<string> m_listMedia;
        private readonly CheckedListBox m_lBoxMedia;

        public FrmDeviceMedia(List<string> listMedia) : base(ShowBoxLanguage.GetString("String63"), 420, 360)
        {
            m_listMedia = listMedia;
            m_lBoxMedia = new CheckedListBox { Location = new Point(12, 12), Size = new Size(396, 290), CheckOnClick = true, BackColor = SystemColors.Window };
            // Rows are added in list order, so row i stands for m_listMedia[i]. CheckOnClick ticks
            // a row with a single click.
            foreach (string strPath in listMedia)
                m_lBoxMedia.Items.Add(Path.GetFileName(strPath));
            Controls.Add(m_lBoxMedia);
        }

        /// <summary>
        /// The device paths of the ticked files, in list order.
        /// </summary>
        public List<string> GetSelectList()
        {
            List<string> listSelect = new List<string>();
            // Ticking row 2 and then row 0 returns the path at index 0 first and the path at index
            // 2 second.
            foreach (int nIndex in m_lBoxMedia.CheckedIndices)
                listSelect.Add(m_listMedia[nIndex]);
            return listSelect;
        }
    }
}
