/*
 * Main window of a device-management client: it finds devices on the local network, lists them in
 * a left-hand group/device tree, and hosts three tool panels (video/audio switching, media
 * management and device settings) that act on the selected device. On load it starts a UDP search
 * on a BackgroundWorker, and a timer stops that search after 10 seconds; the completion handler
 * turns the found IPs and their heartbeat packets into group data and rebuilds the tree. A
 * background thread runs a socket listener whose JSON replies go to ReceiveCallBack, which updates
 * the shared group data and marshals UI updates onto the tool panels. A second BackgroundWorker
 * sends a heartbeat once the local IP is known, and closing the form sends a final heartbeat and
 * stops the listener. Selection state (group index, device index, active tool index) is shared by
 * the tree handlers, the tool switch handlers and the reply dispatcher.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using ElteRio.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using SP.InternetPort;
using SP.Utilities.LogHelper;
using ElteRio.Loading;
using ElteRio.GUI;
using ElteRio.GUI.FileRead;
using Paway.Windows.Forms;
using System.Threading;

namespace ElteRio
{
    /// <summary>
    /// Form that owns the device tree and the three tool panels; the tree controls call back into
    /// SetSelectGroup and SetSelectDevice through the reference passed to their constructors.
    /// </summary>
    public class FrmGaldefenStudioNew : _360Form, I_WindowInterface
    {
        /// <summary>
        /// The three tool panels are created once in the constructor and swapped in and out of
        /// plChildWindow, so each keeps its own state between tab switches.
        /// </summary>
        private ElteRio.Video.UCVideoControlNew m_ucVideoControl = null;//视音频切换控制
        private ElteRio.Media.UCMediaControl m_ucMediaControl = null;//媒体管理
        private ElteRio.Device.UCDeviceControlNew m_ucDeviceControl = null;//设备设置

        /// <summary>
        /// -1 means no group is expanded; any other value indexes both m_listGroupData and
        /// m_listUCGroup.
        /// </summary>
        private int m_nSelectGroup = -1;//选中组
        /// <summary>
        /// -1 means no device is selected; any other value indexes m_listUCDevice and the device
        /// list of the selected group.
        /// </summary>
        private int m_nSelectDevice = -1;//选中设备
        /// <summary>
        /// UDP helper used for device search, heartbeats, the closing heartbeat and clearing the
        /// found IP list.
        /// </summary>
        private CUdpOperate m_udp = null;//操作SOCK
        /// <summary>
        /// Rebuilt from scratch after each search or refresh; the discovery code puts every found
        /// device into a single group.
        /// </summary>
        private List<CGroupData> m_listGroupData = null;//组信息

        /// <summary>
        /// Besides choosing the visible panel, this value stops a tab from reloading when it is
        /// clicked again, and decides which panel gets media-list and device replies.
        /// </summary>
        private int m_nToolIndex = 0;//当前工具面板索引，0==视音频切换控制，1==媒体管理，2==设备设置
        /// <summary>
        /// Kept parallel to m_listGroupData: entry i is the tree row for group i and sits at y = i
        /// * 59 unless it is pushed down by an expanded device panel.
        /// </summary>
        private List<UCDeviceGroup> m_listUCGroup = null;//设备组列表
        /// <summary>
        /// Holds the rows of the currently expanded group only; it is cleared whenever another
        /// group is expanded.
        /// </summary>
        private List<UCDevice> m_listUCDevice;//设备列表

        private System.ComponentModel.IContainer components = null;

        private System.ComponentModel.ComponentResourceManager _resources;

        /// <summary>
        /// A random value per run from GetUserId; it goes into every heartbeat packet together with
        /// the name, password and local IP below.
        /// </summary>
        private int m_nUserId;//用户ID
        private string m_strUserName;//用户登录名
        private string m_strPassword;//登录密码
        /// <summary>
        /// Empty until CDeviceProtocol.GetLocalIp returns an address; the heartbeat worker and the
        /// closing handler both try again while it is empty.
        /// </summary>
        private string m_strLocalIp;//本机IP

        /// <summary>
        /// Filled in the constructor by reading each panel's Handle; see the note there.
        /// </summary>
        private IntPtr m_ptrVideoHandle = IntPtr.Zero;//视音频控制句柄
        private IntPtr m_ptrMediaHandle = IntPtr.Zero;//媒体管理句柄
        private IntPtr m_ptrDeviceHandle = IntPtr.Zero;//设备设置句柄

        #region 语言信息

        private SLanguage _language;
        #endregion
        /// <summary>
        /// Builds the three tool panels, the data lists and the UDP helper; searching and listening
        /// do not start until the Load event.
        /// </summary>
        public FrmGaldefenStudioNew()
        {
            _language = new SLanguage();
            // Runs before InitializeComponent, so whatever it changes is already in effect when
            // the designer code applies its resources.
            _language.ChangeCtrlLanguage();//修改语言

            InitializeComponent();

            // Resource manager for the ShowBoxLanguage strings used in the title-bar search text
            // and the language-change message box.
            _resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowBoxLanguage));

            m_ucVideoControl = new ElteRio.Video.UCVideoControlNew();
            m_ucMediaControl = new ElteRio.Media.UCMediaControl();
            m_ucDeviceControl = new ElteRio.Device.UCDeviceControlNew();
            m_listGroupData = new List<CGroupData>();
            m_listUCGroup = new List<UCDeviceGroup>();
            m_listUCDevice = new List<UCDevice>();

            m_udp = new CUdpOperate();


            // Reading Control.Handle forces the window handle to be created on the UI thread now.
            // Without a handle, InvokeRequired on a panel that has never been shown would return
            // false, and the listener-thread replies in ReceiveCallBack would touch it directly.
            m_ptrVideoHandle = m_ucVideoControl.Handle;
            m_ptrMediaHandle = m_ucMediaControl.Handle;
            m_ptrDeviceHandle = m_ucDeviceControl.Handle;
        }
        /// <summary>
        /// 加载
        /// </summary>
        private void FrmGaldefenStudioNew_Load(object sender, EventArgs e)
        {
            //语言信息
            string strDefault = LanguageOperate.ReadDefaultLanguage("Language");
            // Only the exact values "CHS" and "CHT" pick the Chinese menu items; any other value,
            // including an empty one, checks English.
            if (strDefault == "CHS")
                tsmiCHS.Checked = true;
            else if (strDefault == "CHT")
                tsmiCHT.Checked = true;
            else
                tsmiEN.Checked = true;

            // Publishes the hidden overlay panel through the shared CConstant.cmd object, placed
            // 100 pixels down, so code outside this form can reach it.
            CConstant.cmd.m_control = plHyaline;
            plHyaline.Location = new Point(0, 100);
            plHyaline.Visible = false;

            this.Text = Application.ProductName;
            ChangeTool(m_ucVideoControl);
            // Sets the identity values that HeartPacketpage packs into every heartbeat, including
            // the one sent on close.
            m_nUserId = GetUserId();
            m_strUserName = "(Default)";
            m_strPassword = "123";
            m_strLocalIp = CDeviceProtocol.GetLocalIp();

            // tmSearch fires after 10000 ms and ends the search, so the modal progress dialog
            // below lasts about ten seconds at most.
            tmSearch.Start();
            // The title shows a searching message until bwSearch_RunWorkerCompleted puts back the
            // plain product name.
            if (!bwSearch.IsBusy)
            {
                this.Text = Application.ProductName + "---" + _resources.GetString("String3");
                CLogHelper.WriteLog(typeof(FrmGaldefenStudioNew), "启动搜索线程", CLogHelper.LogType.INFO);
                bwSearch.RunWorkerAsync();

                //弹出搜索提示框
                try
                {
                    // ShowDialog blocks Load until the dialog closes, but its message loop keeps
                    // running, so bwSearch_RunWorkerCompleted can rebuild the tree while the
                    // dialog is still open. The dialog result is ignored, and any exception from
                    // the dialog is swallowed.
                    FrmSearchProcess frm = new FrmSearchProcess(bwSearch, true);
                    if (frm.ShowDialog() == DialogResult.Cancel)
                    { }
                }
                catch { }
            }

            // The listener thread is marked as background so it cannot keep the process alive
            // after the form closes; it starts only after the search dialog has closed.
            Thread threadReceive = new Thread(ReceiveDataFromDevice);
            threadReceive.IsBackground = true;
            threadReceive.Start();
        }
        /// <summary>
        /// 窗口关闭
        /// </summary>
        private void FrmGaldefenStudioNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the heartbeat cycle first: the timer stops clearing the IP list, and the
            // worker's wait loop sees the cancellation request.
            tmHeart.Stop();
            bwHeart.CancelAsync();

            // One more try at finding the local IP, because the closing heartbeat is sent only
            // when an address is known.
            if (m_strLocalIp == "")
                m_strLocalIp = CDeviceProtocol.GetLocalIp();

            if (m_strLocalIp != "")
            {
                //本地关闭终端需要发送退出程序的消息
                byte[] hp = CDeviceProtocol.HeartPacketpage(m_nUserId, m_strUserName, m_strPassword, m_strLocalIp, 3);
                // Same packet builder as the periodic heartbeat, but with a different final
                // argument, so devices receive the closing variant.
                m_udp.CloseHeart(hp);
            }

            // Stops the listener started by ReceiveDataFromDevice; this ends the background
            // receive thread's work.
            AsynchronousSocketListener.StopAsynchronousSocket();//关闭接收线程
        }
        /// <summary>
        /// 切换到视音频设置
        /// </summary>
        private void pbVideoControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Clicking the active tab does nothing; otherwise the panel is swapped in and its data
            // is requested again for the current device.
            if (m_nToolIndex == 0)
                return;
            m_nToolIndex = 0;
            ChangeTool(m_ucVideoControl);
            // The reply for this request comes back through ReceiveCallBack, not as a return
            // value.
            m_ucVideoControl.ReadVideoInfo();

            // The selected tab gets the "sel" image and a darker label background (102) than the
            // two inactive tabs (153).
            pbVideoControl.Image = global::ElteRio.Properties.Resources.video_control_sel;
            lblVideoControl.ForeColor = Color.FromArgb(255, 255, 255);
            lblVideoControl.BackColor = Color.FromArgb(102, 102, 102);

            pbMediaControl.Image = global::ElteRio.Properties.Resources.media_control_no;
            lblMediaControl.ForeColor = Color.FromArgb(255, 255, 255);
            lblMediaControl.BackColor = Color.FromArgb(153, 153, 153);

            pbDeviceControl.Image = global::ElteRio.Properties.Resources.device_control_no;
            lblDeviceControl.ForeColor = Color.FromArgb(255, 255, 255);
            lblDeviceControl.BackColor = Color.FromArgb(153, 153, 153);
        }
        /// <summary>
        /// 视音频控制的鼠标进入事件
        /// </summary>
        private void pbVideoControl_MouseEnter(object sender, EventArgs e)
        {
            // Hover styling is applied only to inactive tabs, so it never overwrites the highlight
            // of the selected one; the matching MouseLeave restores the inactive look.
            if (m_nToolIndex != 0)
            {
                pbVideoControl.Image = global::ElteRio.Properties.Resources.video_control_move;
                lblVideoControl.ForeColor = Color.FromArgb(0, 92, 157);
                lblVideoControl.BackColor = Color.FromArgb(153, 153, 153);
            }
        }
        /// <summary>
        /// 视音频控制的鼠标离开事件
        /// </summary>
        private void pbVideoControl_MouseLeave(object sender, EventArgs e)
        {
            if (m_nToolIndex != 0)
            {
                pbVideoControl.Image = global::ElteRio.Properties.Resources.video_control_no;
                lblVideoControl.ForeColor = Color.FromArgb(255, 255, 255);
                lblVideoControl.BackColor = Color.FromArgb(153, 153, 153);
            }
        }
        /// <summary>
        /// 切换到媒体管理
        /// </summary>
        private void pbMediaControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Same pattern as the video tab, with index 1 and a full media list request.
            if (m_nToolIndex == 1)
                return;
            m_nToolIndex = 1;
            ChangeTool(m_ucMediaControl);
            m_ucMediaControl.ReadAllMedia();

            pbMediaControl.Image = global::ElteRio.Properties.Resources.media_control_sel;
            lblMediaControl.ForeColor = Color.FromArgb(255, 255, 255);
            lblMediaControl.BackColor = Color.FromArgb(102, 102, 102);

            pbVideoControl.Image = global::ElteRio.Properties.Resources.video_control_no;
            lblVideoControl.ForeColor = Color.FromArgb(255, 255, 255);
            lblVideoControl.BackColor = Color.FromArgb(153, 153, 153);

            pbDeviceControl.Image = global::ElteRio.Properties.Resources.device_control_no;
            lblDeviceControl.ForeColor = Color.FromArgb(255, 255, 255);
            lblDeviceControl.BackColor = Color.FromArgb(153, 153, 153);
        }
        /// <summary>
        /// 媒体管理鼠标进入
        /// </summary>
        private void pbMediaControl_MouseEnter(object sender, EventArgs e)
        {
            if (m_nToolIndex != 1)
            {
                pbMediaControl.Image = global::ElteRio.Properties.Resources.media_control_move;
                lblMediaControl.ForeColor = Color.FromArgb(0, 92, 157);
                lblMediaControl.BackColor = Color.FromArgb(153, 153, 153);
            }
        }
        /// <summary>
        /// 媒体管理鼠标离开事件
        /// </summary>
        private void pbMediaControl_MouseLeave(object sender, EventArgs e)
        {
            if (m_nToolIndex != 1)
            {
                pbMediaControl.Image = global::ElteRio.Properties.Resources.media_control_no;
                lblMediaControl.ForeColor = Color.FromArgb(255, 255, 255);
                lblMediaControl.BackColor = Color.FromArgb(153, 153, 153);
            }
        }
        /// <summary>
        /// 切换到设备设置
        /// </summary>
        private void pbDeviceControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Same pattern with index 2; the settings request's replies are handled by the
            // 85-series branches of ReceiveCallBack.
            if (m_nToolIndex == 2)
                return;
            m_nToolIndex = 2;
            ChangeTool(m_ucDeviceControl);
            m_ucDeviceControl.ReadSystemSettingInfo();

            pbDeviceControl.Image = global::ElteRio.Properties.Resources.device_control_sel;
            lblDeviceControl.ForeColor = Color.FromArgb(255, 255, 255);
            lblDeviceControl.BackColor = Color.FromArgb(102, 102, 102);

            pbMediaControl.Image = global::ElteRio.Properties.Resources.media_control_no;
            lblMediaControl.ForeColor = Color.FromArgb(255, 255, 255);
            lblMediaControl.BackColor = Color.FromArgb(153, 153, 153);

            pbVideoControl.Image = global::ElteRio.Properties.Resources.video_control_no;
            lblVideoControl.ForeColor = Color.FromArgb(255, 255, 255);
            lblVideoControl.BackColor = Color.FromArgb(153, 153, 153);
        }
        /// <summary>
        /// 设备设置鼠标进入
        /// </summary>
        private void pbDeviceControl_MouseEnter(object sender, EventArgs e)
        {
            if (m_nToolIndex != 2)
            {
                pbDeviceControl.Image = global::ElteRio.Properties.Resources.device_control_move;
                lblDeviceControl.ForeColor = Color.FromArgb(0, 92, 157);
                lblDeviceControl.BackColor = Color.FromArgb(153, 153, 153);
            }
        }
        /// <summary>
        /// 设备设置鼠标离开
        /// </summary>
        private void pbDeviceControl_MouseLeave(object sender, EventArgs e)
        {
            if (m_nToolIndex != 2)
            {
                pbDeviceControl.Image = global::ElteRio.Properties.Resources.device_control_no;
                lblDeviceControl.ForeColor = Color.FromArgb(255, 255, 255);
                lblDeviceControl.BackColor = Color.FromArgb(153, 153, 153);
            }
        }

        #region 加载左侧设备列表/设置视音频播放参数/设置视音频切换参数
        /// <summary>
        /// 设置选中组
        /// </summary>
        public void SetSelectGroup(int nGroup)
        {
            // Clicking a group expands it and collapses any other one; clicking the expanded group
            // again collapses it. Every row is 59 pixels high.
            System.Diagnostics.Trace.WriteLine(null, "UCVideoControl.SetSelectGroup");
            // Indexes at or past the group count are ignored; the method relies on nGroup not
            // being negative.
            if (nGroup >= m_listGroupData.Count)
                return;

            for (int i = 0; i < m_listUCGroup.Count; i++)
            {
                m_listUCGroup[i].myUnselect();
            }

            //加上选中组
            m_listUCGroup[nGroup].mySelect();

            // A new group is expanded: the old device rows are thrown away and new UCDevice rows
            // are built for this group.
            if (m_nSelectGroup == -1 || nGroup != m_nSelectGroup)
            {
                m_nSelectGroup = nGroup;
                m_nSelectDevice = -1;
                plDevice.Controls.Clear();
                m_listUCDevice.Clear();
                // Total tree height counts every group row plus this group's device rows. Example:
                // 3 groups, 4 devices: (3 + 4) * 59 = 413. If plParent is 400 high, the scrollbar
                // shows and rows stay 179 wide; otherwise they widen to 196.
                int nSize = (m_listGroupData.Count + m_listGroupData[nGroup].m_listDevice.Count) * 59;
                int nDevWidth = 179;
                if (nSize > plParent.Size.Height)
                {
                    vSbarGroup.Visible = true;
                }
                else
                {
                    vSbarGroup.Visible = false;
                    // 179 + 17 = 196, so without a scrollbar the rows take up the scrollbar's
                    // width.
                    nDevWidth += 17;
                }

                for (int j = 0; j < m_listGroupData[nGroup].m_listDevice.Count; j++)
                {
                    UCDevice myUC = new UCDevice(j, nGroup, m_listGroupData[nGroup].m_listDevice[j], this);
                    myUC.SetSize(nDevWidth, 59);
                    plDevice.Controls.Add(myUC);
                    m_listUCDevice.Add(myUC);
                }

                // The rebuild code clears plGroup.Controls, which also removes plDevice, so the
                // device panel is attached again here before it is positioned.
                plGroup.Controls.Add(plDevice);

                //重新设置组和设备的坐标
                plDevice.Location = new Point(0, (nGroup + 1) * 59);
                plDevice.Size = new Size(nDevWidth, m_listGroupData[nGroup].m_listDevice.Count * 59);
                plGroup.Size = new Size(nDevWidth, nSize);
                plDevice.Visible = true;

                for (int i = 0; i <= nGroup; i++)
                {
                    m_listUCGroup[i].SetLocation(0, i * 59);
                }

                // Groups below the expanded one move down by the device panel's height. With the
                // example above, group 1 goes to 59 + 236 = 295 and group 2 to 118 + 236 = 354.
                for (int i = nGroup + 1; i < m_listGroupData.Count; i++)
                {
                    m_listUCGroup[i].SetLocation(0, i * 59 + plDevice.Size.Height);
                }
            }
            else
            {
                // Collapsing: the selection is cleared, and only group rows are laid out again,
                // with width chosen from the group count alone.
                m_nSelectGroup = -1;
                m_nSelectDevice = -1;
                plDevice.Visible = false;

                //计算当前界面是否要显示滚动条
                int nSize = m_listGroupData.Count * 59;
                int nDevWidth = 179;
                if (nSize > plParent.Size.Height)
                {
                    vSbarGroup.Visible = true;
                }
                else
                {
                    vSbarGroup.Visible = false;
                    nDevWidth += 17;
                }

                for (int i = 0; i < m_listGroupData.Count; i++)
                {
                    m_listUCGroup[i].SetLocation(0, i * 59);
                    m_listUCGroup[i].SetSize(nDevWidth, 59);
                }
            }

            // All three panels get the group even when it was just collapsed, and the video panel
            // is enabled in both cases.
            m_ucVideoControl.LoadGroup(m_listGroupData[nGroup]);
            m_ucMediaControl.LoadGroup(m_listGroupData[nGroup]);
            m_ucDeviceControl.LoadGroup(m_listGroupData[nGroup]);

            m_ucVideoControl.Enabled = true;
        }
        /// <summary>
        /// 设置选中设备
        /// </summary>
        public void SetSelectDevice(int nGroup, int nDevice)
        {
            // Called by a UCDevice row; nDevice indexes the rows of the currently expanded group.
            System.Diagnostics.Trace.WriteLine(null, "UCVideoControl.SetSelectDevice");
            // Re-selecting the same device does nothing, which avoids sending the same data
            // request again.
            if (nGroup == m_nSelectGroup && nDevice == m_nSelectDevice)
            {
                return;
            }

            for (int j = 0; j < m_listUCDevice.Count; j++)
            {
                m_listUCDevice[j].myUnselect();
            }

            m_listUCDevice[nDevice].mySelect();
            m_nSelectDevice = nDevice;

            // The device is looked up under m_nSelectGroup, the expanded group, not the nGroup
            // argument; every panel gets it so a later tab switch already has the device loaded.
            m_ucVideoControl.LoadDevice(m_listGroupData[m_nSelectGroup].m_listDevice[nDevice], true);
            m_ucMediaControl.LoadDevice(m_listGroupData[m_nSelectGroup].m_listDevice[nDevice], true);
            m_ucDeviceControl.LoadDevice(m_listGroupData[m_nSelectGroup].m_listDevice[nDevice], true);

            // Only the visible panel asks for fresh data; the others reload when their tab is
            // clicked.
            if (m_nToolIndex == 0)
                m_ucVideoControl.ReadVideoInfo();
            else if (m_nToolIndex == 1)
            {
                m_ucMediaControl.ReadAllMedia();
            }
            else if (m_nToolIndex == 2)
                m_ucDeviceControl.ReadSystemSettingInfo();
        }
        #endregion
        #region 搜索/刷新设备

        //搜索设备
        private void bwSearch_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread; the flag lets tmSearch_Tick end the search from the UI
            // thread after the timeout.
            m_udp.m_continueSearch = true;
            m_udp.SearchDevice();
        }

        /// <summary>
        /// BackgroundWorker raises this on the UI thread, so the tree controls can be rebuilt here
        /// directly.
        /// </summary>
        private void bwSearch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Copies the static IP list first, so the loop below works on a fixed snapshot while
            // the shared list may change.
            List<string> strIpList = new List<string>();
            for (int i = 0; i < CUdpOperate.m_listIpAddress.Count; i++)
                strIpList.Add(CUdpOperate.m_listIpAddress[i]);

            System.Diagnostics.Trace.WriteLine(sender, "bwSearch_RunWorkerCompleted---->" + strIpList.Count.ToString());

            CLogHelper.WriteLog(typeof(FrmGaldefenStudioNew), "搜索完成,设备数量:" + strIpList.Count.ToString(), CLogHelper.LogType.INFO);

            this.Text = Application.ProductName;
            m_listGroupData.Clear();

            if (strIpList.Count != 0)
            {
                // Every found device goes into one group; with no devices, m_listGroupData stays
                // empty and the tree is left empty.
                CGroupData group = new CGroupData();
                for (int i = 0; i < strIpList.Count; i++)
                {
                    group.m_bGroup = false;
                    CDeviceData dev = new CDeviceData();
                    string ip = strIpList[i];
                    // Needs the static IP list and heartbeat list to stay parallel: heartbeat i is
                    // parsed into a device record, and IP i then overwrites its address.
                    CDeviceMethod.AnalysisHeart(CUdpOperate.m_listHeartPackage[i], ref dev);
                    dev.m_strIp = ip;
                    group.m_listDevice.Add(dev);
                }

                m_listGroupData.Add(group);
            }

            // Any previous selection refers to the old lists, so it is reset before the group rows
            // are rebuilt.
            m_nSelectGroup = -1;
            m_nSelectDevice = -1;
            plGroup.Controls.Clear();
            m_listUCGroup.Clear();
            plDevice.Visible = false;
            // Only group rows are counted here because nothing is expanded yet. Example: 2 groups
            // give 118 pixels, so the scrollbar usually stays hidden and the width becomes 196.
            int nGroupSize = 59 * m_listGroupData.Count;
            int nGroupWidth = 179;
            if (nGroupSize > plParent.Size.Height)
            {
                vSbarGroup.Visible = true;
            }
            else
            {
                vSbarGroup.Visible = false;
                nGroupWidth = 196;
            }

            for (int i = 0; i < m_listGroupData.Count; i++)
            {
                UCDeviceGroup ucdevice = new UCDeviceGroup(i, m_listGroupData[i], this);
                ucdevice.SetSize(nGroupWidth, 59);
                plGroup.Controls.Add(ucdevice);
                m_listUCGroup.Add(ucdevice);
            }

            plGroup.Size = new Size(nGroupWidth, nGroupSize);

            // Expands the first group automatically, which also loads it into all three panels.
            if (m_listGroupData.Count > 0)
                SetSelectGroup(0);

            // Heartbeats start after the first search completes; IsBusy prevents a second run
            // while one is still going.
            if (!bwHeart.IsBusy)
            {
                bwHeart.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Fires once, 10 seconds after Load, to end the search; the timer stops itself so it does
        /// not fire again.
        /// </summary>
        private void tmSearch_Tick(object sender, EventArgs e)
        {
            m_udp.m_continueSearch = false;
            m_udp.StopSearch();
            tmSearch.Stop();
        }

        /// <summary>
        /// 更改工具界面
        /// </summary>
        private void ChangeTool(UserControl uc)
        {
            // Controls.Clear detaches the current panel without disposing it, which lets the same
            // panel instance be added back later.
            plChildWindow.Controls.Clear();
            plChildWindow.Controls.Add(uc);
        }
        #endregion

        #region 器件返回数据
        /// <summary>
        /// 接收连接数据
        /// </summary>
        private void ReceiveDataFromDevice()
        {
            // Blocks this background thread inside the listener; each message it receives, with
            // the sender's IP, reaches ReceiveCallBack.
            ReceiveCallBackDelegate callBack = new ReceiveCallBackDelegate(ReceiveCallBack);
            AsynchronousSocketListener.StartListening(callBack);
        }
        /// <summary>
        /// 接收的数据返回
        /// </summary>
        public void ReceiveCallBack(string msg, string strIp)
        {
            // Dispatches one JSON reply by its (cmd_code, opr_code) pair. The first call may come
            // from the listener thread; when a panel needs marshalling, the whole method is
            // invoked again on the UI thread with the same message, and that second run does the
            // UI update. Any parse or lookup error is swallowed, so a malformed or unknown message
            // is ignored.
            try
            {
                JObject jo = JObject.Parse(msg);
                // Convert.ToInt32 on a JToken that is missing throws, which ends in the empty
                // catch below.
                int nCmdType = Convert.ToInt32(jo["cmd_code"]);//指令类型
                int nOperType = Convert.ToInt32(jo["opr_code"]);//操作类型

                if (nCmdType == 81 && nOperType == 1)
                {
                    //返回当前视频播放时间
                    ReceivePlayPos play = (ReceivePlayPos)JsonConvert.DeserializeObject(msg, typeof(ReceivePlayPos));
                    // Stores the reported position on the matching play window of every device
                    // with this IP, whether or not that device is selected. When the method runs
                    // again on the UI thread, this loop repeats with the same values.
                    for (int i = 0; i < m_listGroupData.Count; i++)
                    {
                        for (int j = 0; j < m_listGroupData[i].m_listDevice.Count; j++)
                        {
                            if (m_listGroupData[i].m_listDevice[j].m_strIp == strIp)
                            {
                                for (int k = 0; k < m_listGroupData[i].m_listDevice[j].m_listPlayWindow.Count; k++)
                                {
                                    if (m_listGroupData[i].m_listDevice[j].m_listPlayWindow[k].m_nID == play.content.win_id)
                                    {
                                        m_listGroupData[i].m_listDevice[j].m_listPlayWindow[k].m_nPos = play.content.pos;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    //设置当前界面
                    if (m_nSelectGroup == -1 || m_nSelectDevice == -1)
                        return;

                    // The video panel is updated only for the device currently shown; replies from
                    // other devices only update the stored data.
                    if (m_listGroupData[m_nSelectGroup].m_listDevice[m_nSelectDevice].m_strIp != strIp)
                        return;

                    if (play != null)
                    {
                        // Invoke blocks the listener thread until the UI thread has finished the
                        // nested call.
                        if (m_ucVideoControl.InvokeRequired)//如果控件不在同一个线程则调用Invoke方法采用异常处理进行操作
                        {
                            ReceiveCallBackDelegate call = new ReceiveCallBackDelegate(ReceiveCallBack);
                            this.m_ucVideoControl.Invoke(call, msg, strIp);
                        }
                        else
                        {
                            m_ucVideoControl.UpdatePlayPos(play);
                        }
                    }
                }
                else if (nCmdType == 86 && nOperType == 1)
                {
                    ReceivePlayList list = (ReceivePlayList)JsonConvert.DeserializeObject(msg, typeof(ReceivePlayList));
                    if (list != null)
                    {
                        if (m_ucVideoControl.InvokeRequired)//如果控件不在同一个线程则调用Invoke方法采用异常处理进行操作
                        {
                            ReceiveCallBackDelegate call = new ReceiveCallBackDelegate(ReceiveCallBack);
                            this.m_ucVideoControl.Invoke(call, msg, strIp);
                        }
                        else
                        {
                            m_ucVideoControl.UpdatePlayList(list);
                        }
                    }
                }
                else if (nCmdType == 86 && nOperType == 4)
                {
                    //返回获取播放列表
                    ReceiveAllMedia arr = (ReceiveAllMedia)JsonConvert.DeserializeObject(msg, typeof(ReceiveAllMedia));
                    if (arr != null)
                    {
                        // The same media-list reply goes to whichever of the video or media panel
                        // is active; while the device tab is active it is dropped.
                        if (m_nToolIndex == 0)
                        {
                            if (m_ucVideoControl.InvokeRequired)//如果控件不在同一个线程则调用Invoke方法采用异常处理进行操作
                            {
                                ReceiveCallBackDelegate call = new ReceiveCallBackDelegate(ReceiveCallBack);
                                this.m_ucVideoControl.Invoke(call, msg, strIp);
                            }
                            else
                            {
                                List<string> sl = new List<string>();
                                // Both panels receive only the path strings from the reply's
                                // array.
                                for (int i = 0; i < arr.content.arr.Count; i++)
                                    sl.Add(arr.content.arr[i].path);
                                m_ucVideoControl.UpdateAllMedia(sl);
                            }
                        }
                        else if (m_nToolIndex == 1)
                        {
                            if (m_ucMediaControl.InvokeRequired)//如果控件不在同一个线程则调用Invoke方法采用异常处理进行操作
                            {
                                ReceiveCallBackDelegate call = new ReceiveCallBackDelegate(ReceiveCallBack);
                                this.m_ucMediaControl.Invoke(call, msg, strIp);
                            }
                            else
                            {
                                List<string> sl = new List<string>();
                                for (int i = 0; i < arr.content.arr.Count; i++)
                                    sl.Add(arr.content.arr[i].path);
                                m_ucMediaControl.UpdateAllMedia(sl);
                            }
                        }
                    }
                }
                else if (nCmdType == 82 && nOperType == 1)
                {
                    //返回获取窗口参数
                    ReceiveWindowInfo info = (ReceiveWindowInfo)JsonConvert.DeserializeObject(msg, typeof(ReceiveWindowInfo));
                    if (info != null)
                    {
                        if (m_ucVideoControl.InvokeRequired)//如果控件不在同一个线程则调用Invoke方法采用异常处理进行操作
                        {
                            ReceiveCallBackDelegate call = new ReceiveCallBackDelegate(ReceiveCallBack);
                            this.m_ucVideoControl.Invoke(call, msg, strIp);
                        }
                        else
                        {
                            m_ucVideoControl.UpdateWindowPar(info);
                        }
                    }
                }
                else if (nCmdType == 86 && nOperType == 2)
                {
                    //返回定时方案
                    ReceiveTimingScheme scheme = (ReceiveTimingScheme)JsonConvert.DeserializeObject(msg, typeof(ReceiveTimingScheme));
                    if (scheme != null)
                    {
                        if (m_ucVideoControl.InvokeRequired)//如果控件不在同一个线程则调用Invoke方法采用异常处理进行操作
                        {
                            ReceiveCallBackDelegate call = new ReceiveCallBackDelegate(ReceiveCallBack);
                            this.m_ucVideoControl.Invoke(call, msg, strIp);
                        }
                        else
                        {
                            m_ucVideoControl.UpdateTimingScheme(scheme);
                        }
                    }
                }
                else if (nCmdType == 86 && nOperType == 3)
                {
                    //返回与定时方案关联的视音频播放列表
                    ReceiveTimingSchemeVideo list = (ReceiveTimingSchemeVideo)JsonConvert.DeserializeObject(msg, typeof(ReceiveTimingSchemeVideo));
                    if (list != null)
                    {
                        if (m_ucVideoControl.InvokeRequired)//如果控件不在同一个线程则调用Invoke方法采用异常处理进行操作
                        {
                            ReceiveCallBackDelegate call = new ReceiveCallBackDelegate(ReceiveCallBack);
                            this.m_ucVideoControl.Invoke(call, msg, strIp);
                        }
                        else
                        {
                            m_ucVideoControl.UpdateSchemePlayList(list);
                        }
                    }
                }
                else if (nCmdType == 84 && nOperType == 1)
                {
                    //返回字幕信息
                    ReceiveDeviceText text = (ReceiveDeviceText)JsonConvert.DeserializeObject(msg, typeof(ReceiveDeviceText));
                    if (text != null)
                    {
                        if (m_ucVideoControl.InvokeRequired)//如果控件不在同一个线程则调用Invoke方法采用异常处理进行操作
                        {
                            ReceiveCallBackDelegate call = new ReceiveCallBackDelegate(ReceiveCallBack);
                            this.m_ucVideoControl.Invoke(call, msg, strIp);
                        }
                        else
                        {
                            m_ucVideoControl.UpdateRollText(text);
                        }
                    }
                }
                else if (nCmdType == 85 && nOperType == 1)
                {
                    //返回系统设置信息
                    if (m_ucDeviceControl.InvokeRequired)//如果控件不在同一个线程则调用Invoke方法采用异常处理进行操作
                    {
                        ReceiveCallBackDelegate call = new ReceiveCallBackDelegate(ReceiveCallBack);
                        this.m_ucDeviceControl.Invoke(call, msg, strIp);
                    }
                    else
                    {
                        // This branch has no typed deserialization; the raw JSON string is passed
                        // to the device panel to parse itself.
                        m_ucDeviceControl.UpdateSystemSetting(msg);
                    }
                }
                else if (nCmdType == 85 && nOperType == 3)
                {
                    //获取系统音量
                    ReceiveSystemVolume volume = (ReceiveSystemVolume)JsonConvert.DeserializeObject(msg, typeof(ReceiveSystemVolume));
                    if (volume != null)
                    {
                        if (m_ucDeviceControl.InvokeRequired)//如果控件不在同一个线程则调用Invoke方法采用异常处理进行操作
                        {
                            ReceiveCallBackDelegate call = new ReceiveCallBackDelegate(ReceiveCallBack);
                            this.m_ucDeviceControl.Invoke(call, msg, strIp);
                        }
                        else
                        {
                            m_ucDeviceControl.UpdateSystemVolume(volume);
                        }
                    }
                }
                else if (nCmdType == 85 && nOperType == 2)
                {
                    ReceiveClockPar clock = (ReceiveClockPar)JsonConvert.DeserializeObject(msg, typeof(ReceiveClockPar));
                    if (clock != null)
                    {
                        if (m_ucDeviceControl.InvokeRequired)//如果控件不在同一个线程则调用Invoke方法采用异常处理进行操作
                        {
                            ReceiveCallBackDelegate call = new ReceiveCallBackDelegate(ReceiveCallBack);
                            this.m_ucDeviceControl.Invoke(call, msg, strIp);
                        }
                        else
                        {
                            // Only the content array of the clock reply is passed on, not the
                            // whole object.
                            m_ucDeviceControl.UpdateClockPar(clock.content.arr);
                        }
                    }
                }
                else if (nCmdType == 84 && nOperType == 2)
                {
                    ReceiveMutiText text = (ReceiveMutiText)JsonConvert.DeserializeObject(msg, typeof(ReceiveMutiText));
                    if (text != null)
                    {
                        if (m_ucVideoControl.InvokeRequired)//如果控件不在同一个线程则调用Invoke方法采用异常处理进行操作
                        {
                            ReceiveCallBackDelegate call = new ReceiveCallBackDelegate(ReceiveCallBack);
                            this.m_ucVideoControl.Invoke(call, msg, strIp);
                        }
                        else
                        {
                            // Only content.program of the reply reaches the video panel.
                            m_ucVideoControl.UpdateMutiText(text.content.program);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// 刷新UCGroup
        /// </summary>
        private void tmLoading_Tick(object sender, EventArgs e)
        {
            // Writes a trace line only; the timer it belongs to is set to 60 seconds in the
            // designer code.
            System.Diagnostics.Trace.WriteLine("tmLoading_Tick");
        }
        /// <summary>
        /// 鼠标进入刷新按钮
        /// </summary>
        private void btnRefresh_MouseEnter(object sender, EventArgs e)
        {
            // Grows the button while keeping its bottom edge in place: 470 + 36 = 506, the same as
            // 486 + 20 on leave.
            btnRefresh.Size = new Size(36, 36);
            btnRefresh.Location = new Point(0, 470);
        }
        /// <summary>
        /// 鼠标离开刷新按钮
        /// </summary>
        private void btnRefresh_MouseLeave(object sender, EventArgs e)
        {
            btnRefresh.Size = new Size(20, 20);
            btnRefresh.Location = new Point(0, 486);
        }
        /// <summary>
        /// 刷新设备
        /// </summary>
        private void btnRefresh_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Rebuilds the tree from the IP and heartbeat lists the UDP helper already holds,
                // without running a new search. Unlike the search completion, it does not expand a
                // group or start the heartbeat worker. Any exception is only traced.
                tmHeart.Stop();
                List<string> strIpList = new List<string>();

                for (int i = 0; i < CUdpOperate.m_listIpAddress.Count; i++)
                    strIpList.Add(CUdpOperate.m_listIpAddress[i]);

                System.Diagnostics.Trace.WriteLine(sender, "bwSearch_RunWorkerCompleted---->" + strIpList.Count.ToString());

                this.Text = Application.ProductName;
                // As in the search completion, every listed device is put into one group, and
                // heartbeat i must belong to IP i.
                m_listGroupData.Clear();

                if (strIpList.Count != 0)
                {
                    CGroupData group = new CGroupData();
                    for (int i = 0; i < strIpList.Count; i++)
                    {
                        group.m_bGroup = false;
                        CDeviceData dev = new CDeviceData();
                        string ip = strIpList[i];
                        CDeviceMethod.AnalysisHeart(CUdpOperate.m_listHeartPackage[i], ref dev);
                        dev.m_strIp = ip;
                        group.m_listDevice.Add(dev);
                    }

                    m_listGroupData.Add(group);
                }

                m_nSelectGroup = -1;
                m_nSelectDevice = -1;
                plGroup.Controls.Clear();
                m_listUCGroup.Clear();
                plDevice.Visible = false;
                // Same sizing rule as after a search: 59 pixels per group row, width 196 unless
                // the scrollbar is needed.
                int nGroupSize = 59 * m_listGroupData.Count;
                int nGroupWidth = 179;
                if (nGroupSize > plParent.Size.Height)
                {
                    vSbarGroup.Visible = true;
                }
                else
                {
                    vSbarGroup.Visible = false;
                    nGroupWidth = 196;
                }

                for (int i = 0; i < m_listGroupData.Count; i++)
                {
                    UCDeviceGroup ucdevice = new UCDeviceGroup(i, m_listGroupData[i], this);
                    ucdevice.SetSize(nGroupWidth, 59);
                    plGroup.Controls.Add(ucdevice);
                    m_listUCGroup.Add(ucdevice);
                }

                plGroup.Size = new Size(nGroupWidth, nGroupSize);
                // In this form tmHeart is started only here, so its periodic IP-list clearing
                // begins only after a refresh.
                tmHeart.Start();
            }
            catch
            {
                System.Diagnostics.Trace.WriteLine("刷新设备:异常");
            }
        }

        #region 功能栏

        /// <summary>
        /// Opens the other-options menu (about, help, language) on a left click only.
        /// </summary>
        private void pbFunction_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox pb = (PictureBox)sender;

            if (e.Button == MouseButtons.Left)
            {
                // The y offset of the picture's height places the menu just below the picture.
                cmsOther.Show(pb, 0, pb.Size.Height);
            }
        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            AboutBox ab = new AboutBox();
            ab.ShowDialog();
        }

        #endregion

        /// <summary>
        /// 发送心跳包
        /// </summary>
        private void bwHeart_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sends one heartbeat per run. The result goes to RunWorkerCompleted, which starts the
            // worker again when the send fails.
            try
            {
                // Retries every 10 seconds until an address is found, and stops early if the form
                // closes.
                while (m_strLocalIp == "" && !bwHeart.CancellationPending)
                {
                    m_strLocalIp = CDeviceProtocol.GetLocalIp();
                    Thread.Sleep(10000);
                }

                if (!bwHeart.CancellationPending)
                {
                    byte[] hp = CDeviceProtocol.HeartPacketpage(m_nUserId, m_strUserName, m_strPassword, m_strLocalIp, 2);
                    // m_udp.Heart's return value becomes the worker result; a cancelled run
                    // reports true so it is not restarted.
                    e.Result = m_udp.Heart(hp);
                }
                else
                    e.Result = true;
            }
            catch
            {
                // Because every exception is caught here, e.Error stays null and reading e.Result
                // in RunWorkerCompleted does not throw.
                e.Result = false;
            }
        }

        private void bwHeart_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void bwHeart_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A false result (failed send or exception) restarts the worker right away; a true
            // result ends the heartbeat cycle.
            bool bRet = Convert.ToBoolean(e.Result);
            if (!bRet)
            {
                if (!bwHeart.IsBusy)
                {
                    bwHeart.RunWorkerAsync();
                }
            }
            else
            {

            }
        }

        /// <summary>
        /// Every 30 seconds, once started, it asks the UDP helper to clear its IP list.
        /// </summary>
        private void tmHeart_Tick(object sender, EventArgs e)
        {
            m_udp.ClearIpList();
        }

        private int GetUserId()
        {
            // Seeds Random by OR-ing the low and high 32-bit halves of the current tick count.
            // Example: low half 0xF0 and high half 0x0F give the seed 0xFF.
            long nTicks = DateTime.Now.Ticks;
            Random ran = new Random((int)(nTicks & 0xFFFFFFFFL) | (int)(nTicks >> 32));
            return ran.Next();
        }
        /// <summary>
        /// 简体中文切换
        /// </summary>
        private void tsmiCHS_Click(object sender, EventArgs e)
        {
            //判断当前是否是简体中文
            if (tsmiCHS.Checked)
            {
                return;
            }
            // After the user confirms, the language choice is saved and the application restarts,
            // so the new resources are loaded from the start instead of being swapped at run time.
            if (MessageBox.Show(_resources.GetString("String51"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
            {
                LanguageOperate.WriteDefaultLanguage(StringOperate.GetStringLastLine("-CHS"));
                Application.Restart();
            }
        }
        /// <summary>
        /// 繁体中文切换
        /// </summary>
        private void tsmiCHT_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 英语切换
        /// </summary>
        private void tsmiEN_Click(object sender, EventArgs e)
        {
            //判断当前是否是英文
            if (tsmiEN.Checked)
            {
                return;
            }
            if (MessageBox.Show(_resources.GetString("String51"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
            {
                LanguageOperate.WriteDefaultLanguage(StringOperate.GetStringLastLine("-EN"));
                Application.Restart();
            }
        }
        /// <summary>
        /// Disposes the designer container, which holds the three timers and the context menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-generated layout. The labels share the picture boxes' mouse handlers, so a tab
        /// can be hovered or clicked through either its picture or its label.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGaldefenStudioNew));
            this.tmSearch = new System.Windows.Forms.Timer(this.components);
            this.bwSearch = new System.ComponentModel.BackgroundWorker();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsOther = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCHS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCHT = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEN = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDeviceControl = new System.Windows.Forms.Label();
            this.lblMediaControl = new System.Windows.Forms.Label();
            this.lblVideoControl = new System.Windows.Forms.Label();
            this.pbMediaControl = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.pbVideoControl = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pbDeviceControl = new System.Windows.Forms.PictureBox();
            this.pbFunction = new System.Windows.Forms.PictureBox();
            this.plOther = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.plParent = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.plGroup = new System.Windows.Forms.Panel();
            this.plDevice = new System.Windows.Forms.Panel();
            this.vSbarGroup = new CSharpWin.VScrollBarEx();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.plChildWindow = new System.Windows.Forms.Panel();
            this.tmLoading = new System.Windows.Forms.Timer(this.components);
            this.bwHeart = new System.ComponentModel.BackgroundWorker();
            this.plHyaline = new HyalinePanel();
            this.tmHeart = new System.Windows.Forms.Timer(this.components);
            this.cmsOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMediaControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVideoControl)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeviceControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFunction)).BeginInit();
            this.plOther.SuspendLayout();
            this.plParent.SuspendLayout();
            this.plGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmSearch
            // 
            this.tmSearch.Interval = 10000;
            this.tmSearch.Tick += new System.EventHandler(this.tmSearch_Tick);
            // 
            // bwSearch
            // 
            this.bwSearch.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSearch_DoWork);
            this.bwSearch.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSearch_RunWorkerCompleted);
            // 
            // tsmiHelp
            // 
            resources.ApplyResources(this.tsmiHelp, "tsmiHelp");
            this.tsmiHelp.Name = "tsmiHelp";
            // 
            // tsmiAbout
            // 
            resources.ApplyResources(this.tsmiAbout, "tsmiAbout");
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // cmsOther
            // 
            resources.ApplyResources(this.cmsOther, "cmsOther");
            this.cmsOther.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAbout,
            this.tsmiHelp,
            this.tsmiLanguage});
            this.cmsOther.Name = "cmsOther";
            // 
            // tsmiLanguage
            // 
            resources.ApplyResources(this.tsmiLanguage, "tsmiLanguage");
            this.tsmiLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCHS,
            this.tsmiCHT,
            this.tsmiEN});
            this.tsmiLanguage.Name = "tsmiLanguage";
            // 
            // tsmiCHS
            // 
            resources.ApplyResources(this.tsmiCHS, "tsmiCHS");
            this.tsmiCHS.Name = "tsmiCHS";
            this.tsmiCHS.Click += new System.EventHandler(this.tsmiCHS_Click);
            // 
            // tsmiCHT
            // 
            resources.ApplyResources(this.tsmiCHT, "tsmiCHT");
            this.tsmiCHT.Name = "tsmiCHT";
            this.tsmiCHT.Click += new System.EventHandler(this.tsmiCHT_Click);
            // 
            // tsmiEN
            // 
            resources.ApplyResources(this.tsmiEN, "tsmiEN");
            this.tsmiEN.Name = "tsmiEN";
            this.tsmiEN.Click += new System.EventHandler(this.tsmiEN_Click);
            // 
            // lblDeviceControl
            // 
            resources.ApplyResources(this.lblDeviceControl, "lblDeviceControl");
            this.lblDeviceControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblDeviceControl.ForeColor = System.Drawing.Color.White;
            this.lblDeviceControl.Name = "lblDeviceControl";
            this.lblDeviceControl.MouseEnter += new System.EventHandler(this.pbDeviceControl_MouseEnter);
            this.lblDeviceControl.MouseLeave += new System.EventHandler(this.pbDeviceControl_MouseLeave);
            this.lblDeviceControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbDeviceControl_MouseUp);
            // 
            // lblMediaControl
            // 
            resources.ApplyResources(this.lblMediaControl, "lblMediaControl");
            this.lblMediaControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblMediaControl.ForeColor = System.Drawing.Color.White;
            this.lblMediaControl.Name = "lblMediaControl";
            this.lblMediaControl.MouseEnter += new System.EventHandler(this.pbMediaControl_MouseEnter);
            this.lblMediaControl.MouseLeave += new System.EventHandler(this.pbMediaControl_MouseLeave);
            this.lblMediaControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbMediaControl_MouseUp);
            // 
            // lblVideoControl
            // 
            resources.ApplyResources(this.lblVideoControl, "lblVideoControl");
            this.lblVideoControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblVideoControl.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblVideoControl.Name = "lblVideoControl";
            this.lblVideoControl.MouseEnter += new System.EventHandler(this.pbVideoControl_MouseEnter);
            this.lblVideoControl.MouseLeave += new System.EventHandler(this.pbVideoControl_MouseLeave);
            this.lblVideoControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbVideoControl_MouseUp);
            // 
            // pbMediaControl
            // 
            resources.ApplyResources(this.pbMediaControl, "pbMediaControl");
            this.pbMediaControl.Image = global::ElteRio.Properties.Resources.media_control_no;
            this.pbMediaControl.Name = "pbMediaControl";
            this.pbMediaControl.TabStop = false;
            this.pbMediaControl.MouseEnter += new System.EventHandler(this.pbMediaControl_MouseEnter);
            this.pbMediaControl.MouseLeave += new System.EventHandler(this.pbMediaControl_MouseLeave);
            this.pbMediaControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbMediaControl_MouseUp);
            // 
            // pbLogo
            // 
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.BackColor = System.Drawing.Color.Black;
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            // 
            // pbVideoControl
            // 
            resources.ApplyResources(this.pbVideoControl, "pbVideoControl");
            this.pbVideoControl.Image = global::ElteRio.Properties.Resources.video_control_sel;
            this.pbVideoControl.Name = "pbVideoControl";
            this.pbVideoControl.TabStop = false;
            this.pbVideoControl.MouseEnter += new System.EventHandler(this.pbVideoControl_MouseEnter);
            this.pbVideoControl.MouseLeave += new System.EventHandler(this.pbVideoControl_MouseLeave);
            this.pbVideoControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbVideoControl_MouseUp);
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel4.Controls.Add(this.lblDeviceControl);
            this.panel4.Controls.Add(this.lblMediaControl);
            this.panel4.Controls.Add(this.lblVideoControl);
            this.panel4.Controls.Add(this.pbDeviceControl);
            this.panel4.Controls.Add(this.pbMediaControl);
            this.panel4.Controls.Add(this.pbLogo);
            this.panel4.Controls.Add(this.pbVideoControl);
            this.panel4.Name = "panel4";
            // 
            // pbDeviceControl
            // 
            resources.ApplyResources(this.pbDeviceControl, "pbDeviceControl");
            this.pbDeviceControl.Image = global::ElteRio.Properties.Resources.device_control_no;
            this.pbDeviceControl.Name = "pbDeviceControl";
            this.pbDeviceControl.TabStop = false;
            this.pbDeviceControl.MouseEnter += new System.EventHandler(this.pbDeviceControl_MouseEnter);
            this.pbDeviceControl.MouseLeave += new System.EventHandler(this.pbDeviceControl_MouseLeave);
            this.pbDeviceControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbDeviceControl_MouseUp);
            // 
            // pbFunction
            // 
            resources.ApplyResources(this.pbFunction, "pbFunction");
            this.pbFunction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.pbFunction.Image = global::ElteRio.Properties.Resources.function1;
            this.pbFunction.Name = "pbFunction";
            this.pbFunction.TabStop = false;
            this.pbFunction.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbFunction_MouseUp);
            // 
            // plOther
            // 
            resources.ApplyResources(this.plOther, "plOther");
            this.plOther.Controls.Add(this.panel6);
            this.plOther.Controls.Add(this.plParent);
            this.plOther.Controls.Add(this.panel5);
            this.plOther.Controls.Add(this.panel3);
            this.plOther.Controls.Add(this.panel2);
            this.plOther.Controls.Add(this.panel7);
            this.plOther.Controls.Add(this.plChildWindow);
            this.plOther.Name = "plOther";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackgroundImage = global::ElteRio.Properties.Resources.RightLine;
            this.panel6.Name = "panel6";
            // 
            // plParent
            // 
            resources.ApplyResources(this.plParent, "plParent");
            this.plParent.Controls.Add(this.btnRefresh);
            this.plParent.Controls.Add(this.plGroup);
            this.plParent.Controls.Add(this.vSbarGroup);
            this.plParent.Name = "plParent";
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.BackgroundImage = global::ElteRio.Properties.Resources.update_32;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.MouseEnter += new System.EventHandler(this.btnRefresh_MouseEnter);
            this.btnRefresh.MouseLeave += new System.EventHandler(this.btnRefresh_MouseLeave);
            this.btnRefresh.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRefresh_MouseUp);
            // 
            // plGroup
            // 
            resources.ApplyResources(this.plGroup, "plGroup");
            this.plGroup.Controls.Add(this.plDevice);
            this.plGroup.Name = "plGroup";
            // 
            // plDevice
            // 
            resources.ApplyResources(this.plDevice, "plDevice");
            this.plDevice.Name = "plDevice";
            // 
            // vSbarGroup
            // 
            resources.ApplyResources(this.vSbarGroup, "vSbarGroup");
            this.vSbarGroup.Name = "vSbarGroup";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BackgroundImage = global::ElteRio.Properties.Resources.RightLine;
            this.panel5.Name = "panel5";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackgroundImage = global::ElteRio.Properties.Resources.ButtomCenter;
            this.panel3.Name = "panel3";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = global::ElteRio.Properties.Resources.LeftButtom;
            this.panel2.Name = "panel2";
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.panel7.BackgroundImage = global::ElteRio.Properties.Resources.TopLine;
            this.panel7.Name = "panel7";
            // 
            // plChildWindow
            // 
            resources.ApplyResources(this.plChildWindow, "plChildWindow");
            this.plChildWindow.Name = "plChildWindow";
            // 
            // tmLoading
            // 
            this.tmLoading.Interval = 60000;
            this.tmLoading.Tick += new System.EventHandler(this.tmLoading_Tick);
            // 
            // bwHeart
            // 
            this.bwHeart.WorkerReportsProgress = true;
            this.bwHeart.WorkerSupportsCancellation = true;
            this.bwHeart.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwHeart_DoWork);
            this.bwHeart.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwHeart_ProgressChanged);
            this.bwHeart.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwHeart_RunWorkerCompleted);
            // 
            // plHyaline
            // 
            resources.ApplyResources(this.plHyaline, "plHyaline");
            this.plHyaline.BackColor = System.Drawing.Color.Transparent;
            this.plHyaline.Name = "plHyaline";
            // 
            // tmHeart
            // 
            this.tmHeart.Interval = 30000;
            this.tmHeart.Tick += new System.EventHandler(this.tmHeart_Tick);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.BackgroundImage = global::ElteRio.Properties.Resources.BackImage;
            this.Controls.Add(this.plHyaline);
            this.Controls.Add(this.plOther);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.pbFunction);
            this.IsResize = false;
            this.Name = "FrmGaldefenStudioNew";
            this.SysButton = Paway.Windows.Forms.ESysButton.Minimize;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGaldefenStudioNew_FormClosing);
            this.Load += new System.EventHandler(this.FrmGaldefenStudioNew_Load);
            this.cmsOther.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbMediaControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVideoControl)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbDeviceControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFunction)).EndInit();
            this.plOther.ResumeLayout(false);
            this.plParent.ResumeLayout(false);
            this.plGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Search timeout timer: 10000 ms interval, started in Load and stopped by its own first
        /// tick.
        /// </summary>
        private System.Windows.Forms.Timer tmSearch;
        private System.ComponentModel.BackgroundWorker bwSearch;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.ContextMenuStrip cmsOther;
        private System.Windows.Forms.Label lblDeviceControl;
        private System.Windows.Forms.Label lblMediaControl;
        private System.Windows.Forms.Label lblVideoControl;
        private System.Windows.Forms.PictureBox pbMediaControl;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.PictureBox pbVideoControl;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pbDeviceControl;
        private System.Windows.Forms.PictureBox pbFunction;
        private System.Windows.Forms.Panel plOther;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel plParent;
        private System.Windows.Forms.Panel plGroup;
        private System.Windows.Forms.Panel plDevice;
        /// <summary>
        /// Shown only when the tree height (59 pixels per row) is greater than plParent's height.
        /// </summary>
        private CSharpWin.VScrollBarEx vSbarGroup;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel plChildWindow;
        /// <summary>
        /// 60000 ms timer whose handler only traces.
        /// </summary>
        private System.Windows.Forms.Timer tmLoading;
        private System.Windows.Forms.Button btnRefresh;
        /// <summary>
        /// Transparent overlay kept hidden here; Load publishes it through CConstant.cmd.
        /// </summary>
        private HyalinePanel plHyaline;
        /// <summary>
        /// Configured with cancellation support so FormClosing can end its wait loop for the local
        /// IP.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwHeart;
        /// <summary>
        /// 30000 ms timer that clears the UDP helper's IP list; it is stopped at the start of a
        /// refresh and on close.
        /// </summary>
        private System.Windows.Forms.Timer tmHeart;
        private System.Windows.Forms.ToolStripMenuItem tsmiLanguage;
        private System.Windows.Forms.ToolStripMenuItem tsmiCHS;
        private System.Windows.Forms.ToolStripMenuItem tsmiCHT;
        private System.Windows.Forms.ToolStripMenuItem tsmiEN;
    }
}
