/*
 * Main window that hosts three tool panels (video, media and device control) and swaps the chosen
 * one into plChildWindow when its button or label is clicked, with m_nToolIndex recording which
 * one is showing. On load it runs a device search on bwSearch, capped by tmSearch's 10000 ms
 * interval and shown through a modal progress dialog. When the search completes, the found
 * addresses and heartbeat packets become one CGroupData that is pushed to all three panels. A
 * background thread then listens for JSON replies, which ReceiveCallBack routes by cmd_code and
 * opr_code to the matching panel on the UI thread. Closing the form stops the listener.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Paway.Windows.Forms;
using SP.InternetPort;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using ElteRio.Data;
using ElteRio.GUI;

using ElteRio.Video;
using ElteRio.Media;
using ElteRio.Device;
using ElteRio.Loading;
using System.Threading;


namespace ElteRio
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class FrmGaldefenStudio : _360Form
    {
        /// <summary>
        /// Each tool panel is created once in the constructor and reused on every switch, so what a
        /// panel shows survives moving to another tool and back.
        /// </summary>
        UCVideoControl m_ucVideoControl;        // 视频控制界面
        UCMediaControl m_ucMediaControl;        // 媒体控制界面
        UCDeviceControlNew m_ucDeviceControl;   // 设备控制界面

        /// <summary>
        /// Shared between the worker thread, which runs GetIP, and the UI thread, which sets
        /// ISContinue from the timer and reads the result lists on completion.
        /// </summary>
        CSearchIP IPSearch;
        /// <summary>
        /// Rebuilt on each completed search and handed by reference to all three panels, so each
        /// search replaces the device set they all see.
        /// </summary>
        List<CGroupData> m_listGroupData;   // 所有设备数据

        /// <summary>
        /// Loaded from the ShowBoxLanguage type rather than this form, so "String3" must exist in
        /// that type's resources to appear in the title during a search.
        /// </summary>
        ComponentResourceManager _resources;

        /// <summary>
        /// Selected tool: 0 is video, 1 is media and 2 is device. The hover handlers leave the
        /// selected button's look alone, and ReceiveCallBack uses this value to decide which panel
        /// gets an all-media reply.
        /// </summary>
        int m_nToolIndex = 0;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmGaldefenStudio()
        {
            // Must run first, because the designer creates bwSearch, tmSearch and the panel
            // controls that every later handler uses.
            InitializeComponent();
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));

            m_ucVideoControl = new UCVideoControl();
            m_ucMediaControl = new UCMediaControl();
            m_ucDeviceControl = new UCDeviceControlNew();

            IPSearch = new CSearchIP();
            m_listGroupData = new List<CGroupData>();
        }

        /// <summary>
        /// 开机启动，主界面加载完成后搜索并目录设备
        /// </summary>
        private void FrmGaldefenStudio_Load(object sender, EventArgs e)
        {
           

            this.Text = Application.ProductName;

            // Shows the video panel at start, which matches m_nToolIndex starting at 0 and the
            // designer giving pbVideoControl its selected image.
            ChangeTool(m_ucVideoControl);               // 刷新界面    
            // A refresh request from the device panel starts a new search through RefreshDevice.
            m_ucDeviceControl.RefreshDevice += new EventHandler(RefreshDevice);

            // Started before the worker, so the 10000 ms limit runs from the start of the first
            // search.
            tmSearch.Start();
            if (bwSearch.IsBusy == false)
            {
                this.Text = Application.ProductName +"---"+ _resources.GetString("String3");

                // DoWork runs GetIP on a worker thread, and RunWorkerCompleted comes back to this
                // UI thread to fill the panels.
                bwSearch.RunWorkerAsync();
                try
                {
                    // The dialog receives the worker it tracks. ShowDialog blocks here until the
                    // dialog closes, and any exception it throws is swallowed so that loading
                    // carries on.
                    FrmSearchProcess frm = new FrmSearchProcess(bwSearch, true);
                    frm.ShowDialog();
                }
                catch { }
            }
            // This line is reached only after the progress dialog has closed, so replies from
            // devices are listened for only after the first search dialog is gone.
            Thread ReceiveThread = new Thread(new ThreadStart(ReceiveDataFromDevice));
            // As a background thread it does not keep the process alive once the form has exited.
            ReceiveThread.IsBackground = true;
            ReceiveThread.Start();
        }

        /// <summary>
        /// 用来修改工具图标切换时界面的切换
        /// </summary>
        /// <param name="uc"></param>
        private void ChangeTool(UserControl uc)
        {
            // Clear removes the current panel without disposing it, so the panel kept in its field
            // can be added again later. Only one panel is ever hosted here.
            plChildWindow.Controls.Clear();
            plChildWindow.Controls.Add(uc);
        }

        #region 各项工具按钮事件

        /// <summary>
        /// 视频控制按钮点击事件
        /// </summary>
        private void pbVideoControl_MouseUp(object sender, MouseEventArgs e)
        {
            // The index is set before the panel switch, so hover handlers and incoming all-media
            // replies see the new tool at once.
            m_nToolIndex = 0;
            ChangeTool(m_ucVideoControl);
            // Only the video panel is asked to refresh when selected. The media and device
            // handlers just swap the panel in.
            m_ucVideoControl.RefreshInterface();

            // Selected look: the _sel image with a dark grey (102) label. The other two buttons
            // return to the _no image with a lighter grey (153) label.
            pbVideoControl.Image = ElteRio.Properties.Resources.video_control_sel;
            lblVideoControl.ForeColor = Color.FromArgb(255, 255, 255);
            lblVideoControl.BackColor = Color.FromArgb(102, 102, 102);

            pbMediaControl.Image = ElteRio.Properties.Resources.media_control_no;
            lblMediaControl.ForeColor = Color.FromArgb(255, 255, 255);
            lblMediaControl.BackColor = Color.FromArgb(153, 153, 153);

            pbDeviceControl.Image = ElteRio.Properties.Resources.device_control_no;
            lblDeviceControl.ForeColor = Color.FromArgb(255, 255, 255);
            lblDeviceControl.BackColor = Color.FromArgb(153, 153, 153);
        }

        private void pbUser_MouseUp(object sender, MouseEventArgs e)
        {
            // Opens the login window modally. The shown designer code does not attach this handler
            // to any control.
            FrmLogin frmLogin = new FrmLogin();
            frmLogin.ShowDialog();
        }

        private void pbMediaControl_MouseUp(object sender, MouseEventArgs e)
        {
            // The media tool's index is 1, which steers later all-media replies to
            // m_ucMediaControl.
            m_nToolIndex = 1;
            ChangeTool(m_ucMediaControl);

          
            pbMediaControl.Image = ElteRio.Properties.Resources.media_control_sel;
            lblMediaControl.ForeColor = Color.FromArgb(255, 255, 255);
            lblMediaControl.BackColor = Color.FromArgb(102, 102, 102);

            pbVideoControl.Image = ElteRio.Properties.Resources.video_control_no;
            lblVideoControl.ForeColor = Color.FromArgb(255, 255, 255);
            lblVideoControl.BackColor = Color.FromArgb(153, 153, 153);

            pbDeviceControl.Image = ElteRio.Properties.Resources.device_control_no;
            lblDeviceControl.ForeColor = Color.FromArgb(255, 255, 255);
            lblDeviceControl.BackColor = Color.FromArgb(153, 153, 153);

        }

        private void pbDeviceControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Index 2 is the device tool. While it is selected, all-media replies match neither
            // branch in ReceiveCallBack and are dropped.
            m_nToolIndex = 2;
            ChangeTool(m_ucDeviceControl);
            

            pbDeviceControl.Image = ElteRio.Properties.Resources.device_control_sel;
            lblDeviceControl.ForeColor = Color.FromArgb(255, 255, 255);
            lblDeviceControl.BackColor = Color.FromArgb(102, 102, 102);

            pbMediaControl.Image = ElteRio.Properties.Resources.media_control_no;
            lblMediaControl.ForeColor = Color.FromArgb(255, 255, 255);
            lblMediaControl.BackColor = Color.FromArgb(153, 153, 153);

            pbVideoControl.Image = ElteRio.Properties.Resources.video_control_no;
            lblVideoControl.ForeColor = Color.FromArgb(255, 255, 255);
            lblVideoControl.BackColor = Color.FromArgb(153, 153, 153);
        }

        private void pbFunction_MouseUp(object sender, MouseEventArgs e)
        {
            // The sender is cast to PictureBox, so this handler relies on being attached only to a
            // PictureBox, as it is for pbFunction.
            PictureBox picbox = (PictureBox)sender;
            if (e.Button == MouseButtons.Left)
            {
                // The point is in the picture box's own coordinates, so (0, Height) opens the menu
                // just below its bottom-left corner. Other buttons do nothing.
                cmsOther.Show(picbox, new Point(0, picbox.Size.Height));
            }
        }

        #endregion

        #region 搜索进度，搜索完成界面刷新


  

        /// <summary>
        /// 搜索设备
        /// </summary>
        private void bwSearch_DoWork(object sender, DoWorkEventArgs e)
        {
            // Set to true before each search, because tmSearch_Tick clears it, and a later search
            // would otherwise start already stopped.
            IPSearch.ISContinue = true;
            // Blocks the worker thread, and the search results are left in IPSearch.ipaddress and
            // IPSearch.HeartPackage for the completion handler.
            IPSearch.GetIP();
        }

        private void bwSearch_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            
          
        }

        /// <summary>
        /// 完成后从全局变量中获取IP地址显示
        /// </summary>
        private void bwSearch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // ipaddress and HeartPackage are read by the same index n, so both lists must have the
            // same length and order.
            List<string> listIp = IPSearch.ipaddress;

            Trace.WriteLine(sender, "bwSearch_RunWorkerCompleted---->" + listIp.Count.ToString());

            // Cleared even when nothing is found, so an empty search still reaches the three
            // panels as an empty list and replaces any devices they held before.
            m_listGroupData.Clear();
            if (listIp.Count != 0) 
            {
                // All found devices go into one group. For example, three addresses give one
                // CGroupData whose m_listDevice holds three CDeviceData entries.
                CGroupData data = new CGroupData();
                for (int n = 0; n < listIp.Count; ++n)
                {
                    data.m_bGroup = false;
                    CDeviceData devData = new CDeviceData();
                    String strIp = listIp[n] ;
                    // The heartbeat at the same index fills in the device's details first. The
                    // address from the search list is assigned afterwards, so that address is the
                    // one the device record ends up with.
                    CDeviceMethod.AnalysisHeart(IPSearch.HeartPackage[n], ref devData);
                    devData.m_strIp = strIp;
                    data.m_listDevice.Add(devData);
                }

                m_listGroupData.Add(data);
            }
            // All three panels receive the same list instance, whichever one is showing.
            m_ucVideoControl.UpdateDevice(m_listGroupData);
            m_ucDeviceControl.UpdateDevice(m_listGroupData);
            m_ucMediaControl.UpdateDevice(m_listGroupData);
            // Takes away the search notice that was added to the title when the search started.
            this.Text = Application.ProductName;
        }

        #endregion

        /// <summary>
        /// 十秒超时后停止搜索
        /// </summary>
        private void tmSearch_Tick(object sender, EventArgs e)
        {
            // Clearing ISContinue is the only stop signal this form sends to a running search. The
            // timer stops itself so that it fires once per search.
            IPSearch.ISContinue = false;
            tmSearch.Stop();
        }

        #region 选项切换及鼠标移动事件

        private void pbVideoControl_MouseEnter(object sender, EventArgs e)
        {
            // A hover highlight shows only on unselected buttons: the _move image with blue text
            // matching the form's (0, 92, 157) colour.
            if (m_nToolIndex != 0)
            {
                pbVideoControl.Image = ElteRio.Properties.Resources.video_control_move;
                lblVideoControl.ForeColor = Color.FromArgb(0, 92, 157);
                lblVideoControl.BackColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void pbVideoControl_MouseLeave(object sender, EventArgs e)
        {
            // Restores the unselected look. The check keeps the selected button from being reset
            // when the pointer leaves it.
            if (m_nToolIndex != 0)
            {
                pbVideoControl.Image = ElteRio.Properties.Resources.video_control_no;
                lblVideoControl.ForeColor = Color.FromArgb(255, 255, 255);
                lblVideoControl.BackColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void pbVideoControl_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void pbMediaControl_MouseDown(object sender, MouseEventArgs e)
        {
            
                
             
        }

        private void pbMediaControl_MouseEnter(object sender, EventArgs e)
        { 
            // Same hover rule as the video button, with this button's index of 1.
            if (m_nToolIndex != 1)
            {
                pbMediaControl.Image = ElteRio.Properties.Resources.media_control_move;
                lblMediaControl.ForeColor = Color.FromArgb(0, 92, 157);
                lblMediaControl.BackColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void pbMediaControl_MouseLeave(object sender, EventArgs e)
        {
            if (m_nToolIndex != 1)
            {
                pbMediaControl.Image = ElteRio.Properties.Resources.media_control_no;
                lblMediaControl.ForeColor = Color.FromArgb(255, 255, 255);
                lblMediaControl.BackColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void pbDeviceControl_MouseDown(object sender, MouseEventArgs e)
        {
            
          
        }

        private void pbDeviceControl_MouseEnter(object sender, EventArgs e)
        {
            // Same hover rule, with the device button's index of 2.
            if (m_nToolIndex != 2)
            {
                pbDeviceControl.Image = ElteRio.Properties.Resources.device_control_move;
                lblDeviceControl.ForeColor = Color.FromArgb(0, 92, 157);
                lblDeviceControl.BackColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void pbDeviceControl_MouseLeave(object sender, EventArgs e)
        {
            if (m_nToolIndex != 2)
            {
                pbDeviceControl.Image = ElteRio.Properties.Resources.device_control_no;
                lblDeviceControl.ForeColor = Color.FromArgb(255, 255, 255);
                lblDeviceControl.BackColor = Color.FromArgb(153, 153, 153);
            }
        }

          

      

        #endregion

        /// <summary>
        /// 每一次截获事件触发都需要执行一次搜索，独立线程刷新
        /// </summary>
        private void RefreshDevice(Object sender, EventArgs e)
        {
            // A request that arrives while a search is still running is ignored, not queued.
            if (bwSearch.IsBusy == false)
            {
                // Marks the title while the search runs. The completion handler sets it back to
                // the product name.
                this.Text = Application.ProductName + "---" + _resources.GetString("String3");
                // The timeout is restarted for each new search, so every search gets its own full
                // interval; a timer still running from an earlier search is stopped first.
                tmSearch.Stop();
                tmSearch.Start();
                bwSearch.RunWorkerAsync();
                try
                {
                    // Same modal progress dialog as at load. The device panel's event handler does
                    // not return until this dialog closes.
                    FrmSearchProcess frm = new FrmSearchProcess(bwSearch, true);
                    frm.ShowDialog();
                }
                catch { }
            }
        }
        
        #region 设备信息回调


        /// <summary>
        /// Runs on the background thread started in Load, and passes ReceiveCallBack to the
        /// listener as the handler for each message and the sender's address.
        /// </summary>
        private void ReceiveDataFromDevice()
        {

                ReceiveCallBackDelegate receivecallback = new ReceiveCallBackDelegate(ReceiveCallBack);
                // StopAsynchronousSocket in FormClosing is what ends this listener.
                AsynchronousSocketListener.StartListening(receivecallback);
        }
        
        /// <summary>
        /// 收到设备回传的数据
        /// </summary>
        public void ReceiveCallBack(string msg,string strIp)
        {

            // Any parse, conversion or panel error in this method is swallowed, so one malformed
            // message does not stop later ones from being handled.
            try
            {
                // Dispatch uses only cmd_code and opr_code. For example, cmd_code 86 with opr_code
                // 4 is the all-media reply, and a message matching no pair is ignored.
                JObject Jsondata = JObject.Parse(msg);
                int nCmdcode = Convert.ToInt32(Jsondata["cmd_code"]);
                int nOprcode = Convert.ToInt32(Jsondata["opr_code"]);

                if (nCmdcode == 86 && nOprcode == 1)//节目列表
                {
                    // Each branch deserializes before marshaling. When called off the UI thread,
                    // the branch calls this same method again through Invoke with the raw msg, so
                    // the message is parsed a second time on the UI thread and then takes the else
                    // path.
                    ReceivePlayList playlist = (ReceivePlayList)Newtonsoft.Json.JsonConvert.DeserializeObject(msg, typeof(ReceivePlayList));
                    if (playlist != null)
                    {
                        if (m_ucVideoControl.InvokeRequired)
                        {
                            ReceiveCallBackDelegate receivecallback = new ReceiveCallBackDelegate(ReceiveCallBack);
                            m_ucVideoControl.Invoke(receivecallback, new object[] { msg, strIp });
                        }
                        else
                        {
                            m_ucVideoControl.UpdatePlayList(playlist);
                        }
                    }
                }
                else if (nCmdcode == 86 && nOprcode == 4)//全部媒体
                {
                    ReceiveAllMedia AllMedia = (ReceiveAllMedia)Newtonsoft.Json.JsonConvert.DeserializeObject(msg, typeof(ReceiveAllMedia));
                    if (AllMedia != null)
                    {
                        // The media list goes to whichever tool is selected, video (0) or media
                        // (1). With the device tool (2) selected, the reply is discarded.
                        if (m_nToolIndex == 0)
                        {
                            if (m_ucVideoControl.InvokeRequired)
                            {
                                ReceiveCallBackDelegate receivecallback = new ReceiveCallBackDelegate(ReceiveCallBack);
                                m_ucVideoControl.Invoke(receivecallback, new object[] { msg, strIp });
                            }
                            else
                            {
                                List<String> strlist = new List<string>();
                                // Only the path of each item is kept. An empty arr gives an empty
                                // list, which is still passed on.
                                for (int i = 0; i < AllMedia.content.arr.Count; ++i)
                                {
                                    strlist.Add(AllMedia.content.arr[i].path);
                                }
                                m_ucVideoControl.UpdateAllMedia(strlist);
                            }
                        }
                        else if (m_nToolIndex == 1)
                        {
                            if (m_ucMediaControl.InvokeRequired)
                            {
                                ReceiveCallBackDelegate receivecallback = new ReceiveCallBackDelegate(ReceiveCallBack);
                                m_ucMediaControl.Invoke(receivecallback, new object[] { msg, strIp });
                            }
                            else
                            {
                                List<String> strlist = new List<string>();
                                for (int i = 0; i < AllMedia.content.arr.Count; ++i)
                                {
                                    strlist.Add(AllMedia.content.arr[i].path);
                                }
                                m_ucMediaControl.UpdateAllMedia(strlist);
                            }
                        }
                    }
                }
                else if (nCmdcode == 82 && nOprcode == 1)//窗口参数
                {
                    ReceiveWindowInfo WndInfo = (ReceiveWindowInfo)Newtonsoft.Json.JsonConvert.DeserializeObject(msg, typeof(ReceiveWindowInfo));
                    if (WndInfo != null)
                    {
                        if (m_ucVideoControl.InvokeRequired)
                        {
                            ReceiveCallBackDelegate receivecallback = new ReceiveCallBackDelegate(ReceiveCallBack);
                            m_ucVideoControl.Invoke(receivecallback, new object[] { msg, strIp });
                        }
                        else
                        {
                            m_ucVideoControl.UpdateWindowPar(WndInfo);

                        }
                    }
                }
                else if (nCmdcode == 86 && nOprcode == 2)//定时方案
                {
                    ReceiveTimingScheme timeScheme = (ReceiveTimingScheme)Newtonsoft.Json.JsonConvert.DeserializeObject(msg, typeof(ReceiveTimingScheme));
                    if (timeScheme != null)
                    {
                        if (m_ucVideoControl.InvokeRequired)
                        {
                            ReceiveCallBackDelegate receivecallback = new ReceiveCallBackDelegate(ReceiveCallBack);
                            m_ucVideoControl.Invoke(receivecallback, new object[] { msg, strIp });
                        }
                        else
                        {
                            m_ucVideoControl.UpdateTimingScheme(timeScheme);

                        }
                    }
                }
                else if (nCmdcode == 86 && nOprcode == 3)//视频播放方案
                {
                    ReceiveTimingSchemeVideo timeSchemeVideo = (ReceiveTimingSchemeVideo)Newtonsoft.Json.JsonConvert.DeserializeObject(msg, typeof(ReceiveTimingSchemeVideo));
                    if (timeSchemeVideo != null)
                    {
                        if (m_ucVideoControl.InvokeRequired)
                        {
                            ReceiveCallBackDelegate receivecallback = new ReceiveCallBackDelegate(ReceiveCallBack);
                            m_ucVideoControl.Invoke(receivecallback, new object[] { msg, strIp });
                        }
                        else
                        {
                            m_ucVideoControl.UpdateSchemePlayList(timeSchemeVideo);

                        }
                    }
                }


                else if (nCmdcode == 84 && nOprcode == 1)//设备文字
                {
                    ReceiveDeviceText DeviceText = (ReceiveDeviceText)Newtonsoft.Json.JsonConvert.DeserializeObject(msg, typeof(ReceiveDeviceText));
                    if (DeviceText != null)
                    {
                        if (m_ucVideoControl.InvokeRequired)
                        {
                            ReceiveCallBackDelegate receivecallback = new ReceiveCallBackDelegate(ReceiveCallBack);
                            m_ucVideoControl.Invoke(receivecallback, new object[] { msg, strIp });
                        }
                        else
                        {
                            m_ucVideoControl.UpdateRollText(DeviceText);
                        }
                    }
                }
                else if (nCmdcode == 85 && nOprcode == 1)//系统开关机 启动模式 启动音量
                {
                    // This reply is not deserialized here. The raw JSON text goes straight to the
                    // device panel, which parses it itself.
                    if (m_ucDeviceControl.InvokeRequired)
                    {
                        ReceiveCallBackDelegate receivecallback = new ReceiveCallBackDelegate(ReceiveCallBack);
                        m_ucDeviceControl.Invoke(receivecallback, new object[] { msg, strIp });
                    }
                    else
                    {
                        m_ucDeviceControl.UpdateSystemSetting(msg);

                    }
                }
                else if (nCmdcode == 85 && nOprcode == 3)//系统音量
                {
                    ReceiveSystemVolume SoundVolume = (ReceiveSystemVolume)Newtonsoft.Json.JsonConvert.DeserializeObject(msg, typeof(ReceiveSystemVolume));
                    if (SoundVolume != null)
                    {
                        if (m_ucDeviceControl.InvokeRequired)
                        {
                            ReceiveCallBackDelegate receivecallback = new ReceiveCallBackDelegate(ReceiveCallBack);
                            m_ucDeviceControl.Invoke(receivecallback, new object[] { msg, strIp });
                        }
                        else
                        {
                            m_ucDeviceControl.UpdateSystemVolume(SoundVolume);
                            
                        }
                    }
                }
                else if (nCmdcode == 85 && nOprcode == 2)//校时
                {
                    ReceiveClockPar ClockPar = (ReceiveClockPar)Newtonsoft.Json.JsonConvert.DeserializeObject(msg, typeof(ReceiveClockPar));
                    if (ClockPar != null)
                    {
                        if (m_ucDeviceControl.InvokeRequired)
                        {
                            ReceiveCallBackDelegate receivecallback = new ReceiveCallBackDelegate(ReceiveCallBack);
                            m_ucDeviceControl.Invoke(receivecallback, new object[] { msg, strIp });
                        }
                        else
                        {
                            // Only content.arr is passed on, not the whole deserialized object.
                            m_ucDeviceControl.UpdateClockPar(ClockPar.content.arr);

                        }
                    }
                }
                else if (nCmdcode == 84 && nOprcode == 2)//多条文字
                {
                    ReceiveMutiText text = (ReceiveMutiText)Newtonsoft.Json.JsonConvert.DeserializeObject(msg, typeof(ReceiveMutiText));
                    if (text != null)
                    {
                        if (m_ucVideoControl.InvokeRequired)
                        {
                            ReceiveCallBackDelegate receivecallback = new ReceiveCallBackDelegate(ReceiveCallBack);
                            m_ucVideoControl.Invoke(receivecallback, new object[] { msg, strIp });
                        }
                        else 
                        {
                            // Only content.program is passed on, not the whole deserialized
                            // object.
                            m_ucVideoControl.UpdateMutiText(text.content.program);
                        }
                    }
                }
            }

            catch
            { }
        }
        #endregion

        private void FrmGaldefenStudio_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Local files are deleted before the listener stops, while the media panel still
            // exists.
            m_ucMediaControl.DeleteLocalFile();
            AsynchronousSocketListener.StopAsynchronousSocket();

        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            // The About box opens modally from the cmsOther menu. The Help item has no click
            // handler attached.
            AboutBox a = new AboutBox();
            a.ShowDialog();

        }



        

    }
}
