/*
 * An empty form titled with the product name, centred on its owner when shown as a dialog.
 */
using System.Windows.Forms;

namespace ElteRio
{
    /// <summary>
    /// 登录窗体：旧主窗体的用户图标打开它（该图标已不在界面上）
    /// </summary>
    public class FrmLogin : Form
    {
        public FrmLogin()
        {
            Text = Application.ProductName;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
