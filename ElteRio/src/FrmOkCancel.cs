using System.Drawing;
using System.Windows.Forms;

namespace ElteRio
{
    /// <summary>
    /// A dialog with OK and Cancel at the bottom right; the content goes above them.
    /// </summary>
    public class FrmOkCancel : EasyControl.UControl.BaseForm.FrmDialog
    {
        protected readonly Button m_btnOK;

        public FrmOkCancel(string strTitle, int nWidth, int nHeight)
        {
            Text = strTitle;
            ClientSize = new Size(nWidth, nHeight);
            m_btnOK = FormLayout.Button(this, ShowBoxLanguage.GetString("String70"), nWidth - 180, nHeight - 36, 80);
            m_btnOK.DialogResult = DialogResult.OK;
            Button btnCancel = FormLayout.Button(this, ShowBoxLanguage.GetString("String20"), nWidth - 90, nHeight - 36, 80);
            btnCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = m_btnOK;
            CancelButton = btnCancel;
        }
    }
}
