/*
 * Shows a collapsible tree of groups and devices on the left and, on the right, local files picked
 * for upload stacked above the media files read from the selected device. The current device is
 * held as two indexes, m_nSelectGroup and m_nSelectDevice, into m_listGroupData, with -1 meaning
 * nothing is selected; every device call looks up its CDeviceData through them. Selecting a device
 * calls the refresh handler, which asks CVideoMethod for the device's media, and UpdateAllMedia
 * rebuilds the device rows from a list of names. Uploads run through bwSendFile one file at a
 * time: pbSynchro queues the checked local rows, and each completion starts the next. Before the
 * selection changes, DeleteLocalFile interrupts partly sent files on the device being left.
 * Scrolling moves inner panels by a negative Top inside fixed clipping panels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.GUI;
using ElteRio.Data;
using SP.Utilities;

namespace ElteRio.Media
{
    /// <summary>
    /// 媒体设备控件
    /// </summary>
    public partial class UCMediaControl : UserControl,I_WindowInterface,MediaInterface
    {
        #region 成员变量

        //数据
        List<CGroupData> m_listGroupData;
        /// <summary>
        /// One UCDeviceGroup per entry of m_listGroupData, at the same index; rebuilt by
        /// UpdateDevice.
        /// </summary>
        List<UCDeviceGroup> m_listUCGroup;
        /// <summary>
        /// Rows for the devices of the open group only, so an index here is also an index into that
        /// group's m_listDevice.
        /// </summary>
        List<UCDevice> m_listUCDevice;

        //选择的分组及设备
        int m_nSelectGroup=-1;
        /// <summary>
        /// Index into the open group's m_listDevice, or -1; it is only used together with
        /// m_nSelectGroup.
        /// </summary>
        int m_nSelectDevice=-1;
        /// <summary>
        /// Reset to true on every group or device selection; only pbCloud_MouseUp sets it false.
        /// </summary>
        bool m_isSelectLocal;

        //设备文件数据
        List<UCFile> m_listDeviceUCFile;
        /// <summary>
        /// Local rows added through pbAdd; each row's file index is kept equal to its position and
        /// renumbered after deletions.
        /// </summary>
        List<UCFile> m_listLocalUCFile;

        /// <summary>
        /// The send queue built by pbSynchro. Each entry's m_nFileIndex points into
        /// m_listLocalUCFile, and the progress and completion handlers find the row through it.
        /// </summary>
        List<CSelectFile> m_listSelectFile;
        /// <summary>
        /// Position in m_listSelectFile of the file being sent; only the completion handler
        /// advances it.
        /// </summary>
        int m_nSendFileIndex;
        #endregion

        #region 构造函数
        public UCMediaControl()
        {
            InitializeComponent();
            // Wheel events on the control are routed by cursor position to one of the two
            // scrollbars.
            this.MouseWheel += new MouseEventHandler(Uc_Child_MouseWheel);
            m_listUCGroup = new List<UCDeviceGroup>();
            m_listUCDevice = new List<UCDevice>();
            m_isSelectLocal = true;
            m_listDeviceUCFile = new List<UCFile>();
            m_listLocalUCFile = new List<UCFile>();
            m_listSelectFile = new List<CSelectFile>();
        }
        #endregion
        #region 事件
        //加载事件
        private void UCMediaControl_Load(object sender, EventArgs e)
        {
          
        }

        #endregion
        #region 媒体接口实现

        //更新设备树
        public void UpdateDevice(List<CGroupData> groupList)
        {
            //清空设备树
            // Unfinished uploads are dropped on the device that was selected while the indexes
            // still point into the old list; the new tree then opens group 0.
            DeleteLocalFile();
            m_nSelectGroup = -1;
            m_listGroupData = groupList;
            // Clearing plGroup also removes plDevice, which is its child; SetSelectGroup adds it
            // back when a group opens.
            plGroup.Controls.Clear();
            m_listUCGroup.Clear();
            plDevice.Visible = false;

            for (int i = 0; i < m_listGroupData.Count; i++)
            {
                UCDeviceGroup uc = new UCDeviceGroup(i, m_listGroupData[i], this);
                plGroup.Controls.Add(uc);
                m_listUCGroup.Add(uc);
            }
            plGroup.Location = new Point(0, 0);
            // Each group row is 59 px tall, so three groups give 177 px; the scrollbar only shows
            // when this exceeds plParent3's height.
            plGroup.Size = new Size(179, 59 * m_listUCGroup.Count);
            if (plGroup.Height <= plParent3.Height)
                vSbarGroup.Visible = false;
            else
                vSbarGroup.Visible = true;
            // m_nSelectGroup was reset to -1 above, so this opens group 0 instead of toggling it
            // closed. An empty list makes SetSelectGroup return at its bounds check.
            SetSelectGroup(0);


        }

        public void SetSelectGroup(int nGroup)
        {
            Trace.WriteLine(null, "UCMediaControl.SetSelectGroup");
            // Runs while the old indexes are still set, so unfinished uploads are interrupted on
            // the device being left.
            DeleteLocalFile();

            // With an empty group list, 0 >= 0 returns here before any row is indexed.
            if (nGroup >= m_listGroupData.Count)
                return;

            //板块清除选择
            for (int i = 0; i < m_listUCGroup.Count; i++)
            {
                m_listUCGroup[i].myUnselect();
            }
            //重新选择板块
            m_listUCGroup[nGroup].mySelect();
            m_isSelectLocal = true;

            // Clicking a closed group opens it; clicking the open group again takes the else
            // branch and collapses it.
            if (m_nSelectGroup == -1 || nGroup != m_nSelectGroup)
            {
                m_nSelectGroup = nGroup;
                // Device indexes belong to the previous group, so the device selection is dropped.
                m_nSelectDevice = -1;
                //在当前板块添加设备项
                plDevice.Controls.Clear();
                m_listUCDevice.Clear();
                for (int i = 0; i < m_listGroupData[nGroup].m_listDevice.Count; i++)
                {
                    UCDevice uc = new UCDevice(i, nGroup, m_listGroupData[nGroup].m_listDevice[i], this);
                    plDevice.Controls.Add(uc);
                    m_listUCDevice.Add(uc);

                }
                //拉开
                plGroup.Controls.Add(plDevice);
                // The device panel sits just below the clicked group's row: for group 2 its top is
                // 3 * 59 = 177.
                plDevice.Location = new Point(0, (nGroup + 1) * 59);
                plDevice.Size=new Size(179,m_listGroupData[nGroup].m_listDevice.Count * 59);


                // The tree grows by one row per device: 4 groups with 3 devices give (4 + 3) * 59
                // = 413 px.
                plGroup.Size = new Size(179, (m_listGroupData.Count + m_listGroupData[nGroup].m_listDevice.Count) * 59);
                plDevice.Visible = true;

                //板块位置下移
                for (int i = 0; i <= nGroup; i++)
                {

                    m_listUCGroup[i].SetLocation(0, i * 59);

                }
                for (int i = nGroup + 1; i < m_listGroupData.Count; i++)
                {
                    // Later groups move down by the device panel's height: group 3 with 3 open
                    // devices lands at 3 * 59 + 177 = 354.
                    m_listUCGroup[i].SetLocation(0, i * 59 + plDevice.Size.Height);
                }
            }
            else
            {
                // With the group at -1, ReadAllMedia, the send worker and DeleteLocalFile all
                // treat the device as unselected, even though m_nSelectDevice keeps its value.
                m_nSelectGroup = -1;
                plGroup.Size = new Size(179, m_listGroupData.Count * 59);
                plDevice.Visible = false;
                for (int i = 0; i < m_listGroupData.Count; i++)
                {
                    m_listUCGroup[i].SetLocation(0, i * 59);
                }
            }
            if (plGroup.Height <= plParent3.Height)
                vSbarGroup.Visible = false;
            else
                vSbarGroup.Visible = true;


        }

        public void SetSelectDevice(int nGroup, int nDevice)
        {
            Trace.WriteLine(null, "UCMediaControl.SetSelectDevice");

            // Clicking the selected device again does nothing, so no refresh runs and no upload is
            // interrupted.
            if(nGroup == m_nSelectGroup && nDevice == m_nSelectDevice)
                return;
            //设备清除选择
            for (int i = 0; i < m_listUCDevice.Count; i++)
            {
                m_listUCDevice[i].myUnselect();
            }
            //设备重新选择
            m_listUCDevice[nDevice].mySelect();

            // Called before m_nSelectDevice changes, so the interrupt targets the device being
            // left.
            DeleteLocalFile();
            //刷新当前设备数据
            //获取本地文件           
            m_isSelectLocal = true;
            m_nSelectDevice = nDevice;
            // Reads the new device's media and moves the file scrollbar back to the start.
            pbrRefresh_MouseUp(null, null);                       
        }

        /// <summary>
        /// 主窗体选中组：本面板的设备树只列这一组
        /// </summary>
        public void LoadGroup(CGroupData group)
        {
            // UpdateDevice drops unfinished uploads on the device left, then opens the group afresh.
            UpdateDevice(new List<CGroupData> { group });
        }

        /// <summary>
        /// 主窗体选中设备：选中它但不读取媒体，读取由主窗体在本面板显示时进行
        /// </summary>
        public void LoadDevice(CDeviceData device, bool select)
        {
            DeleteLocalFile();
            // The group may have been closed in this panel's own tree.
            if (m_nSelectGroup == -1)
                SetSelectGroup(0);
            // A device that is not in the open group gives IndexOf -1, the same result as select
            // being false.
            m_nSelectDevice = select ? m_listGroupData[m_nSelectGroup].m_listDevice.IndexOf(device) : -1;
            for (int i = 0; i < m_listUCDevice.Count; i++)
            {
                m_listUCDevice[i].myUnselect();
            }
            // Only the row highlight changes; no media is read here.
            if (m_nSelectDevice != -1)
                m_listUCDevice[m_nSelectDevice].mySelect();
        }

        public void SetFileCheck(int nIndex, bool bValue)
        {
            Trace.WriteLine(null, "UCMediaControl.SetFileToSendList");
        }

        public void DeleteFile(int nIndex,bool bLocal)
        {      
        }
        public void DownLoadFile(int nIndex)
        {
            
        }

        public void UpLoadFile(int nIndex)
        {
            
        }

        //刷新按钮事件，获取设备中的文件数据
        public void ReadAllMedia()
        {
            // Without both a group and a device there is nothing to read, and the call returns.
            if (m_nSelectDevice == -1 || m_nSelectGroup == -1)
                return;
            CDeviceData device = m_listGroupData[m_nSelectGroup].m_listDevice[m_nSelectDevice];
            CVideoMethod video = new CVideoMethod();
            // Only the request is made; this method uses no result from GetAllMedia.
            video.GetAllMedia(device);

        }
        
        private void pbCloud_MouseUp(object sender, MouseEventArgs e)
        {
            m_isSelectLocal = false;
        }

        public void UpdateAllMedia(List<string> listMedia)
        {
            // Null leaves the current rows untouched, while an empty list clears them.
            if (listMedia == null)
                return;
            //清除控件列表中的项及ToolTip
            plDeviceFile.Controls.Clear();
            m_listDeviceUCFile.Clear();

            for (int i = 0; i < listMedia.Count; i++)
            {
               
                // Device rows get filter index 0, the local flag false, and their position as file
                // index.
                UCFile file = new UCFile(listMedia[i], 0, false, this,i);
                m_listDeviceUCFile.Add(file);
                plDeviceFile.Controls.Add(file);
            }
            // Rows are 61 px each, so 8 files give 488 px, more than plParent1's 380, and the
            // scrollbar shows.
            plDeviceFile.Size = new Size(650, 61 * listMedia.Count);
            // plParent2 is sized to the device rows only, and the local panel is hidden, so the
            // view opens on device media alone.
            plParent2.Size = new Size(651, plDeviceFile.Size.Height);
            
            plDeviceFile.Location = new Point(0, 0);
            plLocalFile.Visible = false;
            if (plParent2.Size.Height <= plParent1.Size.Height)
                vScrollBarDeviceFile.Visible = false;
            else
                vScrollBarDeviceFile.Visible = true;      
        }

        #endregion
        #region 控件事件
        private void checkAllDevice_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_listDeviceUCFile == null)
                return;
            for (int i = 0; i < m_listDeviceUCFile.Count; i++)
            {
                // Every device row follows the select-all box's state after the click.
                m_listDeviceUCFile[i].SetCheckBox(checkAllDevice.Checked);
            }
            
        }

        private void checkAllLocal_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_listLocalUCFile == null)
                return;
            for (int i = 0; i < m_listLocalUCFile.Count; i++)
            {
                m_listLocalUCFile[i].SetCheckBox(checkAllLocal.Checked);
            }
        }
        //新增按钮事件
        private void pbAdd_MouseUp(object sender, MouseEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = true;
           
            // The dialog's FilterIndex is 1-based: 1 for images, 2 for audio, 3 for video. Each
            // row stores it and passes it to the send and interrupt calls.
            ofd.Filter = "(*.bmp;*.jpg;*.tiff;*.gif;*.pcx;*.tga;*.exif;*.fpx;*.svg;*.psd;*.cdr;*.pcd;*.dxf;*.ufo;*.eps;*.ai;*.raw;*.png)|*.bmp;*.jpg;*.tiff;*.gif;*.pcx;*.tga;*.exif;*.fpx;*.svg;*.psd;*.cdr;*.pcd;*.dxf;*.ufo;*.eps;*.ai;*.raw;*.png" +
                 "|(*.wav;*.mp3;*.snd;*.au;*.midi;*.mid)|*.wav;*.mp3;*.snd;*.au;*.midi;*.mid" +
                 "|(*.avi;*.wmv;*.dat;*.mpg;*.mpeg;*.mov;*.wm;*.wma;*.3gp;*mp4)|*.avi;*.wmv;*.dat;*.mpg;*.mpeg;*.mov;*.wm;*.wma;*.3gp;*mp4";
            if (ofd.ShowDialog() != DialogResult.OK)
                return;
            for (int i = 0; i < ofd.FileNames.Length; i++)
            {
                //是否存在
                bool bExist = false;
                // Duplicates are found by exact, case-sensitive path comparison.
                for (int j = 0; j < m_listLocalUCFile.Count; j++)
                {
                    if (ofd.FileNames[i] == m_listLocalUCFile[j].m_strFileName)
                        bExist = true;
                }
                if (!bExist)
                {
                    // The new row's index is the current count, which keeps index equal to
                    // position; its checkbox follows select-all.
                    UCFile file = new UCFile(ofd.FileNames[i], ofd.FilterIndex, true, this, m_listLocalUCFile.Count);
                    file.SetCheckBox(checkAllLocal.Checked);
                    m_listLocalUCFile.Add(file);
                    plLocalFile.Controls.Add(file);
                }
            }

            plLocalFile.Size = new Size(650, 61 * m_listLocalUCFile.Count);
            plLocalFile.Location = new Point(0, 0);
            // Local rows sit above device rows: 2 local (122 px) and 8 device (488 px) rows give
            // plParent2 610 px.
            plDeviceFile.Location = new Point(0, plLocalFile.Size.Height);
            plParent2.Size = new Size(651, plLocalFile.Size.Height + plDeviceFile.Size.Height);

            if (plParent2.Size.Height <= plParent1.Size.Height)
                vScrollBarDeviceFile.Visible = false;
            else
                vScrollBarDeviceFile.Visible = true;

            plLocalFile.Visible = true;
        }
        //删除按钮事件
        private void pbDelete_MouseUp(object sender, MouseEventArgs e)
        {
            // Interrupts partly sent files before the rows are removed.
            DeleteLocalFile();

            List<UCFile> listDeleFile = new List<UCFile>();
            //删除预选文件
            for (int i = 0; i < m_listLocalUCFile.Count; i++)
            {

                // Only checked local rows are removed.
                if (m_listLocalUCFile[i].m_bCheck)
                {
                    listDeleFile.Add(m_listLocalUCFile[i]);
                }
            }
            for (int i = 0; i < listDeleFile.Count; i++)
            {
                m_listLocalUCFile.Remove(listDeleFile[i]);
                plLocalFile.Controls.Remove(listDeleFile[i]);
            }

            for (int i = 0; i < m_listLocalUCFile.Count; i++)
            {
                // Renumbering keeps each row's index equal to its position, which the m_nFileIndex
                // lookups rely on.
                m_listLocalUCFile[i].SetFileIndex(i);
            }


            List<string> listDeleDeviceFile = new List<string>();

            // The delete request goes to the device whenever one is selected, even if no device
            // row is checked and the name list is empty.
            if (m_nSelectDevice != -1 && m_nSelectGroup != -1)
            {
                List<UCFile> listDeleUC = new List<UCFile>();
                for (int i = 0; i < m_listDeviceUCFile.Count; i++)
                {

                    if (m_listDeviceUCFile[i].m_bCheck)
                    {
                        listDeleDeviceFile.Add(m_listDeviceUCFile[i].m_strFileName);
                        listDeleUC.Add(m_listDeviceUCFile[i]);
                    }

                }
                CDeviceData deviceData = m_listGroupData[m_nSelectGroup].m_listDevice[m_nSelectDevice];
                CVideoMethod video = new CVideoMethod();
                video.DeleteFileFromDevice(deviceData, listDeleDeviceFile);

                foreach (UCFile file in listDeleUC)
                {
                    // A row leaves the list only if it is still checked after the device call.
                    if (file.m_bCheck)
                    {
                        m_listDeviceUCFile.Remove(file);
                        plDeviceFile.Controls.Remove(file);
                    }
                }

                for (int i = 0; i < m_listDeviceUCFile.Count; i++)
                {
                    m_listDeviceUCFile[i].SetFileIndex(i);
                }
            }

        }
        //同步列表事件
        private void pbSynchro_MouseUp(object sender, MouseEventArgs e)
        {
            // While a send is running its list stays as it is. Otherwise the send list is rebuilt
            // from the checked local rows on every click; unchecked rows are never sent.
            if (bwSendFile.IsBusy)
                return;
            m_listSelectFile.Clear();

            //加载选择的预选文件
            for (int i = 0; i < m_listLocalUCFile.Count; i++)
            {
                if (m_listLocalUCFile[i].m_bCheck)
                {
                    CSelectFile file = new CSelectFile();
                    file.m_strFileName = m_listLocalUCFile[i].m_strFileName;
                    file.m_nFilterIndex = m_listLocalUCFile[i].m_nFilterIndex;
                    // The resume point in bytes is the break page times Flag.FilePageLen; for
                    // example, page 3 with a page length of 1024 gives 3072.
                    file.m_lBreakPoint = Convert.ToInt64(m_listLocalUCFile[i].m_nBreakPage * Flag.FilePageLen);
                    // Records the row's position so that progress and completion can find the row.
                    file.m_nFileIndex = i;
                    m_listSelectFile.Add(file);
                }
            }

            // With nothing checked, no worker is started.
            if (m_listSelectFile.Count == 0)
                return;
            if (!bwSendFile.IsBusy)
            {

                // Only the first file starts here; RunWorkerCompleted chains the rest.
                m_nSendFileIndex = 0;
                bwSendFile.RunWorkerAsync(m_listSelectFile[0]);
            }
        }
        private void bwSendFile_DoWork(object sender, DoWorkEventArgs e)
        {
            CSelectFile selectFile = e.Argument as CSelectFile;
            CVideoMethod video = new CVideoMethod();
            // When either index is -1, no send happens and e.Result stays null, which the
            // completion handler counts as a failure.
            if (m_nSelectGroup != -1 && m_nSelectDevice == -1)
            {
                return;
            }
            if (m_nSelectGroup != -1 && m_nSelectDevice != -1)
            {
                CDeviceData deviceData = m_listGroupData[m_nSelectGroup].m_listDevice[m_nSelectDevice];
                // The worker is handed to SendFileToDevice for progress reports, and its return
                // value becomes e.Result.
                e.Result = video.SendFileToDevice(deviceData, selectFile.m_strFileName, selectFile.m_nFilterIndex, selectFile.m_lBreakPoint, bwSendFile);
                return;
            }
        }

        private void bwSendFile_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //控件进度显示
            int i = e.ProgressPercentage;
            // The progress value is read as pages sent since the resume point: a file resumed at
            // page 3 with a report of 5 shows position 8.
            int j = Convert.ToInt32(m_listSelectFile[m_nSendFileIndex].m_lBreakPoint / Flag.FilePageLen);
            m_listLocalUCFile[m_listSelectFile[m_nSendFileIndex].m_nFileIndex].SetProgressPos(j + i);
        }

        private void bwSendFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A run that failed or sent nothing counts as a failed send.
                bool bResult = e.Error == null && Convert.ToBoolean(e.Result);
                Trace.WriteLine(sender, bResult.ToString());
                //正常完成
                if (bResult == true)
                {
                    //结束传送
                    m_listLocalUCFile[m_listSelectFile[m_nSendFileIndex].m_nFileIndex].EndSend(true);
                    m_listSelectFile[m_nSendFileIndex].m_IsEnd = true;

                    // After a success, the queue moves to the next file.
                    m_nSendFileIndex++;
                    //若未传送完
                    if (m_nSendFileIndex < m_listSelectFile.Count)
                    {
                        // The worker has finished its run by the time this handler is raised, so
                        // the next file can start from here.
                        if (!bwSendFile.IsBusy)
                        {
                            bwSendFile.RunWorkerAsync(m_listSelectFile[m_nSendFileIndex]);
                        }
                    }
                    else
                    {
                        // After the last success, the UI thread waits one second, then clears all
                        // local rows and the queue and rereads the device media.
                        System.Threading.Thread.Sleep(1000);
                        plLocalFile.Controls.Clear();
                        m_listLocalUCFile.Clear();
                        m_listSelectFile.Clear();
                        pbrRefresh_MouseUp(null, null);
                    }
                }
                //异常终止
                else
                {
                    // The failed file is marked not ended, and the queue moves on to the next
                    // file.
                    m_listSelectFile[m_nSendFileIndex].m_IsEnd = false;
                    m_nSendFileIndex++;

                    if (m_nSendFileIndex < m_listSelectFile.Count)
                    {

                        if (!bwSendFile.IsBusy)
                        {
                            bwSendFile.RunWorkerAsync(m_listSelectFile[m_nSendFileIndex]);
                        }
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(1000);
                        // When the last file in the queue fails, the local rows are kept and only
                        // the device list is reread.
                        pbrRefresh_MouseUp(null, null);
                    }
                }
            }
            catch
            { }
        }
        //刷新按钮事件
        private void pbrRefresh_MouseUp(object sender, MouseEventArgs e)
        {
            this.ReadAllMedia();
            // Moves the file scrollbar back to the top position.
            vScrollBarDeviceFile.Value = 0;
        }


        void Uc_Child_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                Point myPoint = Control.MousePosition;
                // The group and device panels drive the group scrollbar; the local and device file
                // panels drive the file scrollbar.
                if (plGroup.RectangleToScreen(plGroup.DisplayRectangle).Contains(myPoint) || plDevice.RectangleToScreen(plDevice.DisplayRectangle).Contains(myPoint))
                {
                    // A standard wheel notch of 120 moves the bar 10 steps.
                    if (vSbarGroup.Visible)
                        vSbarGroup.Value = vSbarGroup.Value - e.Delta / 12;
                }
                else if (plDeviceFile.RectangleToScreen(plDeviceFile.DisplayRectangle).Contains(myPoint) || plLocalFile.RectangleToScreen(plLocalFile.DisplayRectangle).Contains(myPoint))
                {
                    if (vScrollBarDeviceFile.Visible)
                        vScrollBarDeviceFile.Value = vScrollBarDeviceFile.Value - e.Delta / 12;
                }
            }
            catch { }
        }

        private void vScrollBarLocalFile_ValueChanged(object sender, EventArgs e)
        {

        }

        private void vScrollBarDeviceFile_ValueChanged(object sender, EventArgs e)
        {


            int nTop;
            if (vScrollBarDeviceFile.Value < vScrollBarDeviceFile.Maximum + 1 - vScrollBarDeviceFile.LargeChange)
            {
                // Each scroll step moves the panel one ninetieth of the overflow, so an overflow of
                // 450 px moves 5 px per step. At the last page, the panel takes the full overflow
                // plus 1.
                nTop = (plParent2.Height - plParent1.Height) * vScrollBarDeviceFile.Value / 90;
            }
            else
            {
                nTop = plParent2.Height - plParent1.Height + 1;
            }

            // A negative Top slides plParent2 upward inside plParent1, which clips it.
            plParent2.Top = -nTop;

        }

        private void vSbarGroup_ValueChanged(object sender, EventArgs e)
        {
            int nTop;
            if (vSbarGroup.Value < vSbarGroup.Maximum + 1 - vSbarGroup.LargeChange)
            {
                // Same scheme as the file list: with an overflow of 590 - 495 = 95 px, a value of
                // 45 gives 95 * 45 / 90 = 47 px.
                nTop = (plGroup.Height - plParent3.Height) * vSbarGroup.Value / 90;
            }
            else
            {
                nTop = plGroup.Height-plParent3.Height+1;
            }

            plGroup.Top = -nTop;
        }
        //中断未完成的传送并删除设备上的残留文件
        public void DeleteLocalFile()
        {
            // Without a selected device nothing is interrupted, and the local rows keep their
            // state.
            if (m_nSelectGroup == -1 || m_nSelectDevice == -1)
                return;
            CDeviceData deviceData = m_listGroupData[m_nSelectGroup].m_listDevice[m_nSelectDevice];
            CVideoMethod video = new CVideoMethod();
            for (int i = 0; i < m_listLocalUCFile.Count; i++)
            {
                // A non-zero break page marks a partly sent file; its row is ended as failed and
                // the device is asked to drop the partial copy. The row itself stays in the list.
                if (m_listLocalUCFile[i].m_nBreakPage != 0)
                {
                    m_listLocalUCFile[i].EndSend(false);
                    video.InterruptAndDeleteFile(deviceData, m_listLocalUCFile[i].m_nFilterIndex, m_listLocalUCFile[i].m_strFileName);
                }
            }
        }
        #endregion

    }
}
