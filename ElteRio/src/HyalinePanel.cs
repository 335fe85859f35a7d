/*
 * A Panel that accepts a transparent BackColor, which WinForms otherwise rejects with an
 * exception.
 */
using System.Windows.Forms;

namespace ElteRio
{
    /// <summary>
    /// 透明面板：背景色可为透明
    /// </summary>
    public class HyalinePanel : Panel
    {
        public HyalinePanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
