// Stand-ins for the third-party skinned controls the program's forms derive from (not to be had
// here): plain Windows Forms controls with the members the program sets.
using System.Drawing;
using System.Windows.Forms;

namespace Paway.Windows.Forms
{
    public enum ESysButton
    {
        Minimize,
        Minimize_Maximize_Close
    }

    /// <summary>
    /// A main window: SysButton chooses the title bar buttons, IsResize whether the border can be
    /// dragged.
    /// </summary>
    public class _360Form : Form
    {
        private ESysButton m_sysButton = ESysButton.Minimize_Maximize_Close;
        private bool m_isResize = true;

        public ESysButton SysButton
        {
            get { return m_sysButton; }
            set
            {
                m_sysButton = value;
                MaximizeBox = value == ESysButton.Minimize_Maximize_Close;
            }
        }

        public bool IsResize
        {
            get { return m_isResize; }
            set
            {
                m_isResize = value;
                FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
            }
        }
    }
}

namespace CSharpWin
{
    /// <summary>
    /// A vertical scroll bar.
    /// </summary>
    public class VScrollBarEx : VScrollBar
    {
    }
}

namespace EasyControl.UControl.BaseForm
{
    /// <summary>
    /// A fixed dialog centred on its owner, in the program's blue.
    /// </summary>
    public class FrmDialog : Form
    {
        public FrmDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            BackColor = Color.FromArgb(0, 92, 157);
        }
    }
}
