/*
 * Builds a fixed-size About dialog from the running assembly's product name, version and
 * description, with one OK button that closes it with DialogResult.OK.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ElteRio
{
    /// <summary>
    /// 关于：程序集的产品名、版本、描述及版权
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The cast result is used directly, so the assembly must carry an
            // AssemblyProductAttribute or construction throws a NullReferenceException.
            string strProduct = ((AssemblyProductAttribute)assembly.GetCustomAttribute(typeof(AssemblyProductAttribute))).Product;
            Text = strProduct;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(400, 200);
            Label lblInfo = new Label { Location = new Point(20, 20), Size = new Size(360, 120) };
            // The text is three paragraphs split by blank lines: the product name, the localized
            // label with the version, then the description. The description attribute must be
            // present too.
            lblInfo.Text = strProduct + "\r\n\r\n" + ShowBoxLanguage.GetString("String8") + " " + assembly.GetName().Version + "\r\n\r\n"
                + ((AssemblyDescriptionAttribute)assembly.GetCustomAttribute(typeof(AssemblyDescriptionAttribute))).Description;
            Button btnOK = new Button { Text = ShowBoxLanguage.GetString("String70"), DialogResult = DialogResult.OK, Location = new Point(300, 155), Size = new Size(80, 28) };
            Controls.Add(lblInfo);
            Controls.Add(btnOK);
            // Enter closes the dialog as OK.
            AcceptButton = btnOK;
        }
    }
}
