/*
 * Confirmation dialog for deleting play list items; its checkbox sets m_bDeleteLocal for the
 * caller to read.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Video
{
    /// <summary>
    /// 删除播放项的确认：m_bDeleteLoccal为真时连同设备中的文件一起删除
    /// </summary>
    public class FrmDeletePlayList : FrmOkCancel
    {
        public bool m_bDeleteLocal = false;

        public FrmDeletePlayList() : base(Application.ProductName, 380, 130)
        {
            Label lblAsk = new Label { Text = ShowBoxLanguage.GetString("String64"), Location = new Point(12, 15), Size = new Size(356, 20), ForeColor = Color.White };
            CheckBox checkFile = new CheckBox { Text = ShowBoxLanguage.GetString("String65"), Location = new Point(12, 45), Size = new Size(356, 22), ForeColor = Color.White };
            // The flag follows every tick and untick and starts false, so it holds the box's final
            // state when the dialog closes.
            checkFile.CheckedChanged += delegate { m_bDeleteLocal = checkFile.Checked; };
            Controls.Add(lblAsk);
            Controls.Add(checkFile);
        }
    }
}
