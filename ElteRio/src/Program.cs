/*
 * Runs the Windows Forms application: it hooks a logger for UI-thread exceptions, sets up
 * rendering, logs startup, shows the main form until it closes, then deletes overdue logs under
 * the startup folder.
 */
using SP.Utilities.LogHelper;
using System;
using System.Threading;
using System.Windows.Forms;

namespace ElteRio
{
    /// <summary>
    /// 应用程序的主入口点。
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Subscribed before Run, so unhandled UI-thread exceptions reach this logger instead
            // of the default error dialog.
            Application.ThreadException += Application_ThreadException;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CLogHelper.WriteLog(typeof(Program), "启动Mdea Studio", CLogHelper.LogType.INFO);

            Application.Run(new FrmGaldefenStudioNew());

            // Reached only after the main form closes, because Run blocks until then.
            DeleteLogFile();
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            CLogHelper.WriteLog(typeof(Program), e.Exception.Message + "\r\n" + e.Exception.StackTrace, CLogHelper.LogType.ERROR);
        }

        private static void DeleteLogFile()
        {
            CLogHelper.DeleteOverdueLog(Application.StartupPath);
        }
    }
}
