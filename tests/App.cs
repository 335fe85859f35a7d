using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ElteRio.Tests
{
    /// <summary>
    /// The one thread that runs the windows of all tests: Mono's Windows Forms stops working
    /// for new threads once its first UI thread has ended.
    /// </summary>
    public static class UiThread
    {
        private static readonly Control m_invoker = Start();

        private static Control Start()
        {
            Control invoker = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                invoker = new Control();
                invoker.CreateControl();
                ready.Set();
                Application.Run();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            ready.WaitOne();
            return invoker;
        }

        public static T Run<T>(Func<T> func)
        {
            return (T)m_invoker.Invoke(func);
        }

        public static void Run(Action action)
        {
            m_invoker.Invoke(action);
        }

        /// <summary>
        /// Starts the action on the UI thread without waiting for it, for what shows a modal
        /// window.
        /// </summary>
        public static void Post(Action action)
        {
            m_invoker.BeginInvoke(action);
        }
    }

    /// <summary>
    /// The program's main window, shown on the UI thread as Program shows it, with
    /// two players, Hall on 127.0.0.21 and Gate on 127.0.0.22. It is ready once the search put
    /// them in the tree.
    /// </summary>
    public sealed class App : IDisposable
    {
        public readonly TestPlayer Hall;
        public readonly TestPlayer Gate;
        public FrmGaldefenStudioNew Form;

        public App()
        {
            Loopback.PointSettings();
            SP.InternetPort.CUdpOperate.m_listIpAddress.Clear();
            SP.InternetPort.CUdpOperate.m_listHeartPackage.Clear();
            Hall = new TestPlayer("127.0.0.21", "Hall");
            Gate = new TestPlayer("127.0.0.22", "Gate");
            UiThread.Run(() => Form = new FrmGaldefenStudioNew());
            UiThread.Post(() => Form.Show());
            WaitFor(() => Get<Panel>(Form, "plDevice").Controls.OfType<UCDevice>().Count() == 2, 30000);
            // the listener starts when the search dialog has closed
            WaitFor(() => !Application.OpenForms.OfType<Loading.FrmSearchProcess>().Any());
            Thread.Sleep(500);
        }

        public T Run<T>(Func<T> func)
        {
            return UiThread.Run(func);
        }

        public void Run(Action action)
        {
            UiThread.Run(action);
        }

        /// <summary>
        /// Starts what opens a modal dialog and returns the dialog once it shows.
        /// </summary>
        public T Open<T>(Action action) where T : Form
        {
            UiThread.Post(action);
            return Dialog<T>();
        }

        public void WaitFor(Func<bool> done, int nTimeout = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(nTimeout);
            while (!Run(done))
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// A field of the object, private ones of its base classes too.
        /// </summary>
        public static T Get<T>(object obj, string strField)
        {
            for (Type type = obj.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(strField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(obj);
            }
        }

        /// <summary>
        /// The open dialog of that type, once it shows.
        /// </summary>
        public T Dialog<T>(Func<Form, bool> match = null) where T : Form
        {
            T dlg = null;
            WaitFor(() => (dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)))) != null);
            return dlg;
        }

        /// <summary>
        /// Closes the message box the program shows, and returns its text.
        /// </summary>
        public string CloseMessageBox()
        {
            Form box = Dialog<Form>(f => f.GetType().Name == "MessageBoxForm");
            return Run(() =>
            {
                string strText = App.Get<string>(box, "msgbox_text");
                box.Close();
                return strText;
            });
        }

        /// <summary>
        /// Calls an event handler of the control as its event would.
        /// </summary>
        public static void Click(object obj, string strHandler)
        {
            MethodInfo method = obj.GetType().GetMethod(strHandler, BindingFlags.Instance | BindingFlags.NonPublic);
            object args = method.GetParameters()[1].ParameterType == typeof(MouseEventArgs)
                ? new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) : EventArgs.Empty;
            method.Invoke(obj, new[] { null, args });
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
                Run(() => Form.Close());
            Hall.Dispose();
            Gate.Dispose();
        }
    }
}
