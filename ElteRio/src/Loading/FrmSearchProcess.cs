/*
 * Shows a marquee progress box while a BackgroundWorker runs, and closes itself when the worker
 * completes if asked to. The form hooks the worker's completion in the constructor and unhooks it
 * the first time completion runs. If the worker is already idle when the form is shown, Shown runs
 * that completion step itself.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Loading
{
    /// <summary>
    /// 搜索提示框：bw运行期间显示，bAutoClose为真时bw结束即关闭
    /// </summary>
    public class FrmSearchProcess : Form
    {
        private readonly BackgroundWorker m_bw;
        private readonly bool m_bAutoClose;

        public FrmSearchProcess(BackgroundWorker bw, bool bAutoClose)
        {
            m_bw = bw;
            m_bAutoClose = bAutoClose;
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            // An auto-closing box has no close button, so it ends only when the worker does.
            ControlBox = !bAutoClose;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 90);
            Label lblSearch = new Label { Text = ShowBoxLanguage.GetString("String3"), Location = new Point(20, 15), Size = new Size(280, 20) };
            ProgressBar pbar = new ProgressBar { Style = ProgressBarStyle.Marquee, Location = new Point(20, 45), Size = new Size(280, 20) };
            Controls.Add(lblSearch);
            Controls.Add(pbar);
            m_bw.RunWorkerCompleted += Search_Completed;
            Shown += delegate { if (!m_bw.IsBusy) Search_Completed(null, null); };
        }

        private void Search_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Unhooks first, so a completion that comes after the Shown check has already run does
            // nothing.
            m_bw.RunWorkerCompleted -= Search_Completed;
            if (m_bAutoClose)
                Close();
        }
    }
}
