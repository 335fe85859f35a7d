/*
 * Keeps the device's playback panel in step with a cached CDeviceData, which UpdateDeviceInfo
 * supplies, and turns user clicks into CVideoMethod calls for the chosen play window.
 * UpdateDeviceInfo fills the window combo box in the same order as m_listPlayWindow, so every
 * handler can index that list with cbxVideoWindow.SelectedIndex. UpdatePlayList, UpdatePlayPos and
 * UpdateAllMedia are public entry points that redraw the list, selection and button icons and
 * update the cached windows. The m_bUpdateEnd flag is false while the list is being redrawn, so
 * that check marks set during a redraw are not sent back to the device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ElteRio.Properties;
using ElteRio.Data;
using ElteRio.GUI;

namespace ElteRio.Video
{

    public partial class UCPlayControl : UserControl
    {
        public UCPlayControl()
        {
            InitializeComponent();
            // Localised strings ("String4" as the window-name prefix, "String5" as the clear
            // prompt) are read from the ShowBoxLanguage resources, not from this control's own
            // resources.
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            // Window 1 is the default until UpdateDeviceInfo picks the first window the device
            // reports.
            m_nSelPlayWindowID = 1;            
            this.MouseWheel += new MouseEventHandler(Uc_Child_MouseWheel);
        }

        /// <summary>
        /// True when the play button shows the play icon, so the next click sends play (code 0)
        /// instead of pause (code 2).
        /// </summary>
        private bool m_bPause = false;
        private ComponentResourceManager _resources;
        private CDeviceData m_cDeviceData = null;
        /// <summary>
        /// Id of the device window that all commands and redraws target; it is a window id, not a
        /// combo box index.
        /// </summary>
        private int m_nSelPlayWindowID;        
        /// <summary>
        /// Holds 0 to 3, matching the four icons in ChangePlayModeICO.
        /// </summary>
        private int m_nPlayMode = 0;//循环
        private bool m_bUpdateEnd = false;

        private void UCPlayControl_Load(object sender, EventArgs e)
        {

        }
       
        /// <summary>
        /// 更新播放列表
        /// </summary>
        public void UpdatePlayList(ElteRio.Data.ReceivePlayList list)
        {
            // Cleared first so that ItemCheck events raised by the Items.Add calls below are
            // ignored.
            m_bUpdateEnd = false;
            // The visible list is rebuilt only for the selected window, but the cache below is
            // updated for whichever window sent the list.
            if (list.content.win_id == m_nSelPlayWindowID)
                this.lBoxPlaylist.Items.Clear();
            List<CPlayList> tmplist = new List<CPlayList>();
            // Each received entry becomes a CPlayList in tmplist, which then replaces the cached
            // play list of the matching window.
            for (int j = 0; j < list.content.arr.Count; j++)
            {
                CPlayList playlist = new CPlayList();//整合一下
                playlist.m_nSelected = list.content.arr[j].selected;
                playlist.m_strPath = list.content.arr[j].path;
                playlist.m_nId = list.content.arr[j].id;
                tmplist.Add(playlist);
                //追加显示
                if (list.content.win_id == m_nSelPlayWindowID)
                {
                    bool bChecked = false;
                    if (list.content.arr[j].selected == 1)
                        bChecked = true;
                    string path = list.content.arr[j].path;
                    // Only the file name is shown, while the cache keeps the full path.
                    this.lBoxPlaylist.Items.Add(Path.GetFileName(path), bChecked);
                }
            }
            if (m_cDeviceData != null)
            {
                int nMatchedWinId = 0;
                // Copies volume, position and the new list onto every cached window with this id.
                for (int i = 0; i < m_cDeviceData.m_listPlayWindow.Count; i++)
                {
                    if (list.content.win_id == m_cDeviceData.m_listPlayWindow[i].m_nID)
                    {
                        nMatchedWinId = m_cDeviceData.m_listPlayWindow[i].m_nID;
                        m_cDeviceData.m_listPlayWindow[i].m_nVol = list.content.vol;
                        m_cDeviceData.m_listPlayWindow[i].m_nPos = list.content.pos;
                        m_cDeviceData.m_listPlayWindow[i].m_listPlay = tmplist;
                    }
                }
                // nMatchedWinId stays 0 only when no cached window has this win_id, and then a new
                // window is appended.
                if (nMatchedWinId == 0)
                {
                    CPlayWindow wind = new CPlayWindow();
                    wind.m_nID = list.content.win_id;
                    wind.m_nVol = list.content.vol;
                    wind.m_nPos = list.content.pos;
                    wind.m_listPlay = tmplist;
                    // The new window goes at the end, so existing combo box indexes still line up
                    // with m_listPlayWindow.
                    m_cDeviceData.m_listPlayWindow.Add(wind);
                }
                for (int i = 0; i < m_cDeviceData.m_listPlayWindow.Count; i++)
                {
                    if (m_nSelPlayWindowID == m_cDeviceData.m_listPlayWindow[i].m_nID)
                    {
                        // A position past the end or -1 means nothing is playing; for example,
                        // with 3 items a position of 3 shows the paused state, while a position of
                        // 1 selects the second item.
                        if (m_cDeviceData.m_listPlayWindow[i].m_nPos >= m_cDeviceData.m_listPlayWindow[i].m_listPlay.Count ||
                            m_cDeviceData.m_listPlayWindow[i].m_nPos == -1
                            )
                        {
                            //暂停
                            this.lBoxPlaylist.SelectedIndex = -1;
                            this.btnPlay.Image = Resources.play;
                            m_bPause = true;
                        }
                        else
                        {
                            this.lBoxPlaylist.SelectedIndex = m_cDeviceData.m_listPlayWindow[i].m_nPos;
                            this.btnPlay.Image = Resources.pause;
                            m_bPause = false;
                        }
                        // The cached volume must lie within the track bar's range, since the
                        // TrackBar.Value setter throws otherwise.
                        this.tbrVoice.Value = m_cDeviceData.m_listPlayWindow[i].m_nVol;
                    }
                }
            }

            m_bUpdateEnd = true;
        }

        public void ClearPlayList()
        {
            lBoxPlaylist.Items.Clear();
        }
        /// <summary>
        /// 更新主界面信息
        /// </summary>
        public void UpdateDeviceInfo(CDeviceData device)
        {
            try
            {
                if (device == null)
                    return;
                this.Enabled = true;
                m_bUpdateEnd = false;
                m_cDeviceData = device;
                // Each combo entry is this prefix followed by the window id, so window 2 appears
                // as the prefix plus "2".
                string strPlayInit = _resources.GetString("String4");
                List<string> strWin = new List<string>();
                for (int i = 0; i < m_cDeviceData.m_listPlayWindow.Count; i++)
                {
                    strWin.Add(strPlayInit + m_cDeviceData.m_listPlayWindow[i].m_nID);
                }
                // Replacing the DataSource keeps the combo box order equal to m_listPlayWindow.
                cbxVideoWindow.DataSource = strWin.ToArray();
                if (strWin.Count > 0)
                {
                    m_nSelPlayWindowID = m_cDeviceData.m_listPlayWindow[0].m_nID;
                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so no
                    // playlist read is requested here.
                    cbxVideoWindow.SelectedIndex = 0;
                    ChangePlayModeICO(m_cDeviceData.m_listPlayWindow[0].m_nPlayMode);

                    this.tbrVoice.Value = m_cDeviceData.m_listPlayWindow[cbxVideoWindow.SelectedIndex].m_nVol;
                }
                m_bUpdateEnd = true;
            }
            catch
            { }
        }

        /// <summary>
        /// 窗口切换
        /// </summary>
        private void cbxVideoWindow_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_cDeviceData == null)
                return;
            //播放切换，更新播放列表信息
            CVideoMethod video = new CVideoMethod();
            // Index i in the combo box is window i in m_listPlayWindow, because both come from the
            // same list in UpdateDeviceInfo.
            m_nSelPlayWindowID = m_cDeviceData.m_listPlayWindow[cbxVideoWindow.SelectedIndex].m_nID;
            // Asks the device for the newly chosen window's playlist.
            video.ReadPlayList(m_cDeviceData, m_cDeviceData.m_listPlayWindow[cbxVideoWindow.SelectedIndex].m_nID);
            tbrVoice.Value = m_cDeviceData.m_listPlayWindow[cbxVideoWindow.SelectedIndex].m_nVol;
            m_nPlayMode = m_cDeviceData.m_listPlayWindow[cbxVideoWindow.SelectedIndex].m_nPlayMode;
            ChangePlayModeICO(m_nPlayMode);
        }

        private void ChangePlayModeICO(int nMode)
        {
            m_nPlayMode = nMode;
            // Values outside 0 to 3 leave the current icon unchanged but are still stored in
            // m_nPlayMode.
            switch (nMode)
            {
                case 0:
                    btnPlayOrder.Image = Resources.loop;
                    break;
                case 1:
                    btnPlayOrder.Image = Resources.shuffle;
                    break;
                case 2:
                    btnPlayOrder.Image = Resources.order;
                    break;
                case 3:
                    btnPlayOrder.Image = Resources.playback;
                    break;
            }
        }
        /// <summary>
        /// 播放按钮
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (m_cDeviceData == null)
                return;
            //执行播放
            if (m_bPause == true)
            {
                // Resuming needs a selected item; with no selection the click does nothing and the
                // panel stays paused.
                if (lBoxPlaylist.SelectedIndex == -1)
                    return;
                m_bPause = false;
                ControlPlay(0);
                btnPlay.Image = Resources.pause;
            }
            else
            {
                m_bPause = true;
                ControlPlay(2);
                btnPlay.Image = Resources.play;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (m_cDeviceData == null)
                return;
            // Code 4 is sent for the next button and code 1 for the previous button; after either,
            // the panel shows the pause icon because playback is taken to be running.
            ControlPlay(4);
            if (m_bPause == true)
            {
                m_bPause = false;
                btnPlay.Image = Resources.pause;
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            if (m_cDeviceData == null)
                return;
            ControlPlay(1);
            if (m_bPause == true)
            {
                m_bPause = false;
                btnPlay.Image = Resources.pause;
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            if (m_cDeviceData == null)
                return;
            // Code 3 is sent for stop.
            ControlPlay(3);
            // After stop the panel is paused, so the next click on the play button sends play.
            m_bPause = true;
            btnPlay.Image = Resources.play;
        }

        private void tbrVoice_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_cDeviceData == null)
                return;
            // The volume is sent only when the mouse is released, not while the slider is dragged.
            int nValue = tbrVoice.Value;
            CVideoMethod video = new CVideoMethod();
            // The cached volume changes only when the device call reports success, so a failed
            // call leaves the cache on the old value.
            if (video.SetWindowPlayVol(m_cDeviceData, m_nSelPlayWindowID, nValue))
                m_cDeviceData.m_listPlayWindow[cbxVideoWindow.SelectedIndex].m_nVol = nValue;
        }

        private void ControlPlay(int ControlIndex)
        {
            if (m_cDeviceData == null)
                return;
            CVideoMethod video = new CVideoMethod();
            // Creates a new CVideoMethod for every command; the control keeps no helper between
            // calls.
            video.ControlPlay(m_cDeviceData, m_nSelPlayWindowID, ControlIndex);
        }

        private void lBoxPlaylist_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_cDeviceData == null)
                return;
            if (lBoxPlaylist.SelectedIndex == -1)
                return;
            CVideoMethod video = new CVideoMethod();
            // Requests playback of the clicked row; row indexes match the device list because the
            // rows were added in the order received.
            video.DemandPlay(m_cDeviceData, m_nSelPlayWindowID, lBoxPlaylist.SelectedIndex);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            if (m_cDeviceData == null)
                return;
            if (MessageBox.Show(_resources.GetString("String5"), Application.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                CVideoMethod video = new CVideoMethod();
                // The visible list is emptied only after the device call succeeds.
                if (video.ClearPlayList(m_cDeviceData, m_nSelPlayWindowID))
                {
                    this.lBoxPlaylist.SelectedIndex = -1;
                    this.lBoxPlaylist.Items.Clear();
                }
            }
        }

        private void btnPlayOrder_Click(object sender, EventArgs e)
        {
            if (m_cDeviceData == null)
                return;
            // Cycles through the modes: 0, 1, 2, 3, then back to 0, so from mode 3 the next click
            // gives 0.
            m_nPlayMode++;
            if (m_nPlayMode == 4)
                m_nPlayMode = 0;
            ChangePlayModeICO(m_nPlayMode);
            // The cache is updated before the device call and whatever it returns, so it keeps the
            // new mode even if the call fails.
            m_cDeviceData.m_listPlayWindow[cbxVideoWindow.SelectedIndex].m_nPlayMode = m_nPlayMode;
            CVideoMethod video = new CVideoMethod();
            video.ChangePlayMode(m_cDeviceData, m_nSelPlayWindowID, m_nPlayMode);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (m_cDeviceData == null)
                return;
            CVideoMethod method = new CVideoMethod();
            // Asks the device for its media; UpdateAllMedia takes the resulting file list and
            // offers it in a dialog.
            method.GetAllMedia(m_cDeviceData);
        }

        public void UpdateAllMedia(List<string> listMedia)
        {
            FrmDeviceMedia dlg = new FrmDeviceMedia(listMedia);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                List<string> listselect = dlg.GetSelectList();
                List<int> timelist = new List<int>();
                for (int i = 0; i < listselect.Count; i++)
                {
                    // Every chosen file is added with a play count of 1, so timelist has the same
                    // length as listselect.
                    timelist.Add(1);//默认播放次数为1
                }
                CVideoMethod video = new CVideoMethod();//更新播放列表
                video.SetVideoToPlayList(m_cDeviceData, m_nSelPlayWindowID, timelist, listselect);
                // Blocks the calling thread for 500 ms between the add request and the request for
                // the new playlist.
                Thread.Sleep(500);//延时等待
                video.ReadPlayList(m_cDeviceData, m_nSelPlayWindowID);
            }

        }
        /// <summary>
        /// 删除选中文件
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Only the single selected item is deleted; del.m_bDeleteLocal comes from the
            // confirmation dialog.
            if (lBoxPlaylist.SelectedIndex == -1)
                return;
            FrmDeletePlayList del = new FrmDeletePlayList();
            if (del.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                List<int> intlist = new List<int>();
                // Only the single selected index is sent, as a one-item list.
                intlist.Add(lBoxPlaylist.SelectedIndex);

                CVideoMethod video = new CVideoMethod();
                if (video.DeleteVideoFromPlayList(m_cDeviceData, m_nSelPlayWindowID,
                    del.m_bDeleteLocal, intlist))
                {
                    // The row is removed locally only when the device call succeeds.
                    this.lBoxPlaylist.Items.RemoveAt(this.lBoxPlaylist.SelectedIndex);
                    this.lBoxPlaylist.SelectedIndex = -1;//清除选中
                }
            }
        }

        private void lBoxPlaylist_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Ignores checks raised while UpdatePlayList or UpdateDeviceInfo is redrawing, so only
            // user changes reach the device.
            if (m_bUpdateEnd)
            {
                Trace.WriteLine(sender, "lBoxPlaylist_ItemCheck");
                int index = e.Index;
                int ncheck = 0;
                // The device receives 1 for checked and 0 otherwise, including an indeterminate
                // state.
                if (e.NewValue == CheckState.Checked)
                    ncheck = 1;
                CVideoMethod video = new CVideoMethod();
                video.SetPlayToListCheck(m_cDeviceData, m_nSelPlayWindowID, index, ncheck);
            }
        }

        /// <summary>
        /// 根据播放序号更新对应界面显示
        /// </summary>
        /// <param name="winId"></param>
        /// <param name="pos"></param>
        public void UpdatePlayPos(int winId, int pos)
        {
            if (winId == m_nSelPlayWindowID)
            {
                // In mode 2, a report of position 0 is shown as paused, just as an out-of-range
                // position or -1 is.
                if (((m_nPlayMode == 2) && (pos == 0)) || //端点暂停
                    pos >= lBoxPlaylist.Items.Count ||
                    pos == -1)
                {
                    //暂停
                    this.lBoxPlaylist.SelectedIndex = -1;
                    m_bPause = true;
                    this.btnPlay.Image = Resources.play;
                }
                else
                {
                    // A valid position only moves the selection; the play button icon is left as
                    // it is.
                    this.lBoxPlaylist.SelectedIndex = pos;
                }
            }
        }

        public void UnSelectDevice()
        {
            // Dropping the device makes every handler that checks m_cDeviceData return early, and
            // the whole control is disabled as well.
            m_cDeviceData = null;
            this.Enabled = false;
            List<string> strWin = new List<string>();
            // An empty list is bound so that no window names from the previous device remain.
            cbxVideoWindow.DataSource = strWin;
            lBoxPlaylist.Items.Clear();
        }

        /// <summary>
        /// 滚动条时间
        /// </summary>
        private void Uc_Child_MouseWheel(object sender, MouseEventArgs e)
        {
        }
    }
}
