/*
 * Hosts one device-configuration panel at a time inside plVideoChild and lets the icon strip
 * switch between play control, window settings, timing scheme, roll text and multi-line text.
 * LoadGroup and LoadDevice set the current device and whether one is selected, and pass that to
 * each child panel. Switching tabs, or calling ReadVideoInfo, starts a read from the device for
 * the visible panel. The results come back through the public Update methods and DefWndProc, which
 * hand them to the matching child panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.GUI;
using ElteRio.Data;
using SP;

namespace ElteRio.Video
{
    public partial class UCVideoControlNew : UserControl
    {
        private CGroupData m_cGroupData;
        private CDeviceData m_cDeviceData = null;
        /// <summary>
        /// True only after LoadDevice with select set to true. It gates every device read, so with
        /// a group-only selection the panels can still be switched but nothing is requested.
        /// </summary>
        private bool m_isSelectDevice = false;
        /// <summary>
        /// Index of the visible panel, as used by the ReadVideoInfo switch: 0 play control, 1
        /// window set, 2 timing scheme, 3 roll text, 4 multi-line text. It starts at 0 to match the
        /// play-control panel shown on Load and the designer's selected PlayControl image.
        /// </summary>
        private int m_nSelectFunction = 0;
        private UCPlayControl m_ucPlayControl = null;
        private UCWindowSet m_ucWindowSet = null;
        private UCTimingScheme m_ucTimingScheme = null;
        private UCPlayText m_ucPlayText = null;
        private UCAnimation m_ucAnimation = null;
        private UCPlayTextNew m_ucPlayTextNew = null;
        public UCVideoControlNew()
        {
            InitializeComponent();

            // Each child panel is created once here and reused, so switching tabs re-attaches the
            // same instance and its state survives.
            m_ucPlayControl = new UCPlayControl();
            m_ucWindowSet = new UCWindowSet();
            m_ucTimingScheme = new UCTimingScheme();
            m_ucPlayText = new UCPlayText();
            m_ucAnimation = new UCAnimation();
            m_ucPlayTextNew = new UCPlayTextNew();
        }
         
        private void UCVideoControlNew_Load(object sender, EventArgs e)
        {
            // m_cDeviceData is still null unless LoadDevice ran first, so the panels receive null
            // here.
            ChangeTool(m_ucPlayControl);
        }

        /// <summary>
        /// First pushes the current device into the child panels, so the one being shown is up to
        /// date. It then swaps the panel into plVideoChild. Controls.Clear only detaches the
        /// previous panel; it does not dispose it, which lets it be shown again later.
        /// </summary>
        private void ChangeTool(UserControl uc)
        {
            m_ucPlayControl.UpdateDeviceInfo(m_cDeviceData);
            m_ucWindowSet.UpdateDeviceInfo(m_cDeviceData);
            m_ucTimingScheme.UpdateDeviceInfo(m_cDeviceData);
            m_ucPlayText.UpdateDeviceInfo(m_cDeviceData);
            m_ucPlayTextNew.UpdateDeviceInfo(m_cDeviceData);
            plVideoChild.Controls.Clear();
            plVideoChild.Controls.Add(uc);
        }

        /// <summary>
        /// 组加载，清空所有
        /// 只选择组的情况
        /// </summary>
        public void LoadGroup(CGroupData group)
        {
            // The stored device is left in place. Only the selection flag is cleared, so later tab
            // clicks still switch panels but skip device reads.
            m_cGroupData = group;
            m_isSelectDevice = false;
            m_ucPlayControl.UnSelectDevice();
            m_ucWindowSet.UnselectDevice();
            m_ucTimingScheme.UnselectDevice();
            m_ucPlayText.UnSelectDevice();
            m_ucPlayTextNew.UnSelectDevice();
        }

        /// <summary>
        /// 终端加载（包含只加载组的情况）
        /// 
        /// 如果为true，则是选择终端的情况
        /// 如果为false，则是只加载了组的情况
        /// </summary>
        public void LoadDevice(CDeviceData device, bool select)
        {
            // Unlike LoadGroup, this does not trigger a read. The caller uses ReadVideoInfo when
            // fresh data is wanted.
            m_cDeviceData = device;
            m_isSelectDevice = select;
            m_ucPlayControl.UpdateDeviceInfo(m_cDeviceData);
            m_ucWindowSet.UpdateDeviceInfo(m_cDeviceData);
            m_ucTimingScheme.UpdateDeviceInfo(m_cDeviceData);
            m_ucPlayText.UpdateDeviceInfo(m_cDeviceData);
            m_ucPlayTextNew.UpdateDeviceInfo(m_cDeviceData);
        }

        /// <summary>
        /// 从终端读取视频窗体信息（重新刷新终端，需要时才读取）
        /// </summary>
        public void ReadVideoInfo()
        {
            // Both guards must pass. A device loaded with select set to false is stored but never
            // queried.
            if (m_cDeviceData == null)
                return;
            if (!m_isSelectDevice)
                return;

            // Reads only what the visible panel needs. Other panels are refreshed when the user
            // switches to them, because the tab handlers read on a change of m_nSelectFunction.
            switch (m_nSelectFunction)
            {
                case 0: ReadPlayList(); break;
                case 1: ReadWindowSet(); break;
                case 2: ReadTimingScheme(); break;
                case 3: ReadRollText(); break;
                case 4: ReadRollTextNew(); break;
                default: break;
            }
        }

        private void ReadPlayList()
        {
            // The list is cleared before the request. If the device has no play windows, the panel
            // is left empty rather than showing the previous device's list.
            m_ucPlayControl.ClearPlayList();
            CVideoMethod method = new CVideoMethod();
            // Like the window-set and timing-scheme reads, this queries only the first play
            // window's ID. For example, with windows 3 and 7 only window 3 is read.
            if (m_cDeviceData.m_listPlayWindow.Count > 0)
                method.ReadPlayList(m_cDeviceData, m_cDeviceData.m_listPlayWindow[0].m_nID);
            else
                return;
        }

        private void ReadWindowSet()
        {
            CVideoMethod method = new CVideoMethod();
            if (m_cDeviceData.m_listPlayWindow.Count > 0)
                method.GetWindowSetPar(m_cDeviceData, m_cDeviceData.m_listPlayWindow[0].m_nID);
            else
                return;
        }

        private void ReadTimingScheme()
        {
            CVideoMethod method = new CVideoMethod();
            if (m_cDeviceData.m_listPlayWindow.Count > 0)
                method.GetTimingScheme(m_cDeviceData, m_cDeviceData.m_listPlayWindow[0].m_nID);
            else
                return;
        }
        private void ReadRollText()
        {
            CVideoMethod method = new CVideoMethod();
            // Requires at least one play window, even though the call itself takes only the
            // device.
            if (m_cDeviceData.m_listPlayWindow.Count > 0)
                method.GetRollText(m_cDeviceData);
            else
                return;
        }
        private void ReadRollTextNew()
        {
            CVideoMethod method = new CVideoMethod();
            if (m_cDeviceData.m_listPlayWindow.Count > 0)
                method.GetMutiTextFromDevice(m_cDeviceData);
            else
                return;
        }

        public void UpdatePlayList(ReceivePlayList list)
        {
            m_ucPlayControl.UpdatePlayList(list);
        }
        public void UpdateAllMedia(List<string> listMedia)
        {
            // Media lists are needed only by the play-control (0) and timing-scheme (2) panels.
            // While any other panel is visible, the list is dropped.
            if (m_nSelectFunction == 0)
                m_ucPlayControl.UpdateAllMedia(listMedia);
            else if (m_nSelectFunction == 2)
                m_ucTimingScheme.UpdateAllMedia(listMedia);
        }
        public void UpdateWindowPar(ReceiveWindowInfo info)
        {
            m_ucWindowSet.UpdateWindowPar(info);
        }
        public void UpdateTimingScheme(ReceiveTimingScheme scheme)
        {
            m_ucTimingScheme.UpdateSchemeList(scheme);
        }
        public void UpdateSchemePlayList(ReceiveTimingSchemeVideo video)
        {
            m_ucTimingScheme.UpdateSchemePlayList(video);
        }

        public void UpdateRollText(ReceiveDeviceText text)
        {
            m_ucPlayText.UpdateText(text);
        }
        public void UpdateMutiText(List<MutiTextContent> list)
        {
            m_ucPlayTextNew.UpdateMutiText(list);
        }
        public void UpdatePlayPos(ReceivePlayPos pos)
        {
            // Position updates are ignored unless the play-control panel is visible.
            if (m_nSelectFunction == 0)
                m_ucPlayControl.UpdatePlayPos(pos.content.win_id, pos.content.pos);
        }

        private void pbWindowSet_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_cDeviceData == null)
                return;
            // The panel is switched before the read, so ChangeTool has already given it the
            // current device.
            ChangeTool(m_ucWindowSet);
            // Reads only when arriving from a different panel and a device is selected. Clicking
            // the already active icon does not query the device again. The comparison must come
            // before m_nSelectFunction is updated below.
            if (m_nSelectFunction != 1 && m_isSelectDevice)
            {
                ReadWindowSet();
            }
            m_nSelectFunction = 1;
            // Exactly one icon shows its _sel image. Every handler resets all five images, so a
            // panel added later needs its icon reset in each handler.
            pbPlayControl.Image = global::ElteRio.Properties.Resources.PlayControl;
            pbWindowSet.Image = global::ElteRio.Properties.Resources.WindowSet_sel;
            pbTimingScheme.Image = global::ElteRio.Properties.Resources.timingScheme;
            pbPlayText.Image = global::ElteRio.Properties.Resources.playText;
            pbPlayTextNew.Image = global::ElteRio.Properties.Resources.playText;
        }

        private void pbPlayControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_cDeviceData == null)
                return;
            ChangeTool(m_ucPlayControl);
            // Same rule as the window-set handler: read on change of panel with a device selected,
            // and set the index only after comparing.
            if (m_nSelectFunction != 0 && m_isSelectDevice)
            {
                ReadPlayList();
            }
            m_nSelectFunction = 0;
            pbPlayControl.Image = global::ElteRio.Properties.Resources.PlayControl_sel;
            pbWindowSet.Image = global::ElteRio.Properties.Resources.WindowSet;
            pbTimingScheme.Image = global::ElteRio.Properties.Resources.timingScheme;
            pbPlayText.Image = global::ElteRio.Properties.Resources.playText;
            pbPlayTextNew.Image = global::ElteRio.Properties.Resources.playText;
        }

        private void pbTimingScheme_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_cDeviceData == null)
                return;
            ChangeTool(m_ucTimingScheme);
            // Same change-of-panel read rule, for the timing-scheme panel (index 2).
            if (m_nSelectFunction != 2 && m_isSelectDevice)
            {
                ReadTimingScheme();
            }
            m_nSelectFunction = 2;
            pbPlayControl.Image = global::ElteRio.Properties.Resources.PlayControl;
            pbWindowSet.Image = global::ElteRio.Properties.Resources.WindowSet;
            pbTimingScheme.Image = global::ElteRio.Properties.Resources.timingScheme_sel;
            pbPlayText.Image = global::ElteRio.Properties.Resources.playText;
            pbPlayTextNew.Image = global::ElteRio.Properties.Resources.playText;
        }

        private void pbPlayText_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_cDeviceData == null)
                return;
            ChangeTool(m_ucPlayText);
            // Same change-of-panel read rule, for the roll-text panel (index 3).
            if (m_nSelectFunction != 3 && m_isSelectDevice)
                ReadRollText();
            m_nSelectFunction = 3;
            pbPlayControl.Image = global::ElteRio.Properties.Resources.PlayControl;
            pbWindowSet.Image = global::ElteRio.Properties.Resources.WindowSet;
            pbTimingScheme.Image = global::ElteRio.Properties.Resources.timingScheme;
            pbPlayText.Image = global::ElteRio.Properties.Resources.playText_sel;
            pbPlayTextNew.Image = global::ElteRio.Properties.Resources.playText;
        }
        private void pbAnimationEffect_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_cDeviceData == null)
                return;
            ChangeTool(m_ucAnimation);
            m_nSelectFunction = 5;
            pbPlayControl.Image = global::ElteRio.Properties.Resources.PlayControl;
            pbWindowSet.Image = global::ElteRio.Properties.Resources.WindowSet;
            pbTimingScheme.Image = global::ElteRio.Properties.Resources.timingScheme;
            pbPlayText.Image = global::ElteRio.Properties.Resources.playText;
            pbPlayTextNew.Image = global::ElteRio.Properties.Resources.playText;
        }

        private void pbPlayTextNew_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_cDeviceData == null)
                return;
            ChangeTool(m_ucPlayTextNew);
            // Same change-of-panel read rule, for the multi-line text panel (index 4). Both text
            // icons share the playText image, and only this one's Image becomes playText_sel.
            if (m_nSelectFunction != 4 && m_isSelectDevice)
                ReadRollTextNew();
            m_nSelectFunction = 4;
            pbPlayControl.Image = global::ElteRio.Properties.Resources.PlayControl;
            pbWindowSet.Image = global::ElteRio.Properties.Resources.WindowSet;
            pbTimingScheme.Image = global::ElteRio.Properties.Resources.timingScheme;
            pbPlayText.Image = global::ElteRio.Properties.Resources.playText;
            pbPlayTextNew.Image = global::ElteRio.Properties.Resources.playText_sel;
        }

        #region 发送及收取消息

        protected override void DefWndProc(ref Message m)
        {
            // For message 2024, WParam is read as a pointer to an unmanaged ReceivePlayList. The
            // struct is copied into a managed value and passed to the play-control panel before
            // the memory is released.
            if (m.Msg == 2024)
            {
                ReceivePlayList lp = (ReceivePlayList)System.Runtime.InteropServices.Marshal.PtrToStructure(m.WParam, typeof(ReceivePlayList));
                this.UpdatePlayList(lp);
                // The freeing happens here, so the sender must allocate the block with
                // AllocHGlobal and must not free or reuse it after posting. If UpdatePlayList
                // throws, this line is skipped.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(m.WParam);
            }
            // Every message, including 2024, still goes to the base handler.
            base.DefWndProc(ref m);
        }
        #endregion

    }
}
