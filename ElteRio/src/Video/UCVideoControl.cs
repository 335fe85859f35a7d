/*
 * Hosts the video management page: a scrollable, collapsible list of device groups on the left, a
 * row of tool tabs along the top, and a content area that shows one tool panel at a time.
 * UpdateDevice builds the group rows and opens the first group. Picking a group lists its devices
 * below it, and picking a device enables the tool panels and loads data for the active tab. Every
 * loader reads the selected device through m_listGroupData[m_nSelectGroup], so a group must be
 * open and a device picked before any tab can load. The public Update methods pass received data
 * on to the matching panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using ElteRio.GUI;
using ElteRio.Data;

namespace ElteRio.Video
{
    /// <summary>
    /// The six tool panels are created once in the constructor and swapped in and out of
    /// plVideoChild, so each panel keeps its own state between tab switches.
    /// </summary>
    public class UCVideoControl : UserControl, I_WindowInterface
    {              
        private UCPlayControl m_ucPlayControl = null;
        private UCWindowSet m_ucWindowSet = null;
        private UCTimingScheme m_ucTimingScheme = null;
        private UCPlayText m_ucPlayText = null;
        private UCAnimation m_ucAnimation = null;
        private UCPlayTextNew m_ucPlayTextNew = null;
        
        /// <summary>
        /// Null until UpdateDevice supplies the group list, which every selection and loader method
        /// then indexes.
        /// </summary>
        List<CGroupData> m_listGroupData = null;
        List<UCDeviceGroup> m_listUCGroup = null;
        List<UCDevice> m_listUCDevice = null;
        /// <summary>
        /// -1 means no group is open and -1 means no device is picked; both are reset together
        /// whenever the open group changes or collapses.
        /// </summary>
        int m_nSelectGroup = -1;
        int m_nSelectDevice = -1;
        /// <summary>
        /// Active tab: 0 play control, 1 window set, 2 timing scheme, 3 roll text, 4 new roll text,
        /// 5 animation. Value 5 has no loader, so RefreshInterface and SetSelectDevice do nothing
        /// while it is active.
        /// </summary>
        int m_nSelectFunction = 0;

        public UCVideoControl()
        {
            // Must run first so the designer panels exist before handlers and child panels refer
            // to them.
            this.InitializeComponent();

            m_ucPlayControl = new UCPlayControl();
            m_ucWindowSet = new UCWindowSet();
            m_ucTimingScheme = new UCTimingScheme();
            m_ucPlayText = new UCPlayText();
            m_ucAnimation = new UCAnimation();
            m_ucPlayTextNew = new UCPlayTextNew();

            m_listUCGroup = new List<UCDeviceGroup>();
            m_listUCDevice = new List<UCDevice>();
            m_nSelectGroup = -1;

            // The wheel handler is attached to the control itself and checks the pointer position,
            // so it only scrolls while the pointer is over the group or device list.
            this.MouseWheel += new MouseEventHandler(Uc_Child_MouseWheel);

           
            
        }

        private void UCVideoControl_Load(object sender, EventArgs e)
        {
            // The tool panels stay disabled until SetSelectDevice enables them, because none can
            // load data without a device. m_ucAnimation is not disabled here.
            ChangeTool(m_ucPlayControl);
            m_ucPlayControl.Enabled = false;
            m_ucPlayText.Enabled = false;
            m_ucTimingScheme.Enabled = false;
            m_ucWindowSet.Enabled = false;
            m_ucPlayTextNew.Enabled = false;
        }

        private void ChangeTool(UserControl uc)
        {
            // Controls.Clear only detaches the previous panel and does not dispose it, so the same
            // instance can be added again later.
            plVideoChild.Controls.Clear();
            plVideoChild.Controls.Add(uc);
        }

        public void RefreshInterface()
        {
            switch (m_nSelectFunction)
            {
                case 0:
                    ReadPlayList();
                    break;
                case 1:
                    ReadWindowSet();
                    break;
                case 2:
                    ReadTimingScheme();
                    break;
                case 3:
                    ReadRollText();
                    break;
                case 4:
                    ReadRollTextNew();
                    break;
            }
            

        }

        /// <summary>
        /// Each tab handler follows the same pattern. It shows its panel, reloads only when
        /// switching from another tab so a repeated click sends no new request, records the tab
        /// index, and sets the highlighted image on its own tab and the plain image on all the
        /// others.
        /// </summary>
        private void pbPlayControl_MouseUp(object sender, MouseEventArgs e)
        {
            ChangeTool(m_ucPlayControl);
            
            if (m_nSelectFunction != 0)
            {
                ReadPlayList();
            }
            m_nSelectFunction = 0;

            pbPlayControl.Image = ElteRio.Properties.Resources.PlayControl_sel;
            pbAnimationEffect.Image = ElteRio.Properties.Resources.animationEffect;
            pbWindowSet.Image = ElteRio.Properties.Resources.WindowSet;
            pbTimingScheme.Image = ElteRio.Properties.Resources.timingScheme;
            pbPlayText.Image = ElteRio.Properties.Resources.playText;
            pbPlayTextNew.Image = ElteRio.Properties.Resources.playText;
        }

        private void pbWindowSet_MouseUp(object sender, MouseEventArgs e)
        {
            ChangeTool(m_ucWindowSet);

            if (m_nSelectFunction != 1)
            {
                ReadWindowSet();
            }
            m_nSelectFunction = 1;

            pbPlayControl.Image = ElteRio.Properties.Resources.PlayControl;
            pbAnimationEffect.Image = ElteRio.Properties.Resources.animationEffect;
            pbWindowSet.Image = ElteRio.Properties.Resources.WindowSet_sel;
            pbTimingScheme.Image = ElteRio.Properties.Resources.timingScheme;
            pbPlayText.Image = ElteRio.Properties.Resources.playText;
            pbPlayTextNew.Image = ElteRio.Properties.Resources.playText;
        }

        private void pbTimingScheme_MouseUp(object sender, MouseEventArgs e)
        {
            ChangeTool(m_ucTimingScheme);

            if (m_nSelectFunction != 2)
            {
                ReadTimingScheme();
            }
            m_nSelectFunction = 2;

            pbPlayControl.Image = ElteRio.Properties.Resources.PlayControl;
            pbAnimationEffect.Image = ElteRio.Properties.Resources.animationEffect;
            pbWindowSet.Image = ElteRio.Properties.Resources.WindowSet;
            pbTimingScheme.Image = ElteRio.Properties.Resources.timingScheme_sel;
            pbPlayText.Image = ElteRio.Properties.Resources.playText;
            pbPlayTextNew.Image = ElteRio.Properties.Resources.playText;
        }

        private void pbPlayText_MouseUp(object sender, MouseEventArgs e)
        {
            ChangeTool(m_ucPlayText);

            if (m_nSelectFunction != 3)
                ReadRollText();

            m_nSelectFunction = 3;

            pbPlayControl.Image = ElteRio.Properties.Resources.PlayControl;
            pbAnimationEffect.Image = ElteRio.Properties.Resources.animationEffect;
            pbWindowSet.Image = ElteRio.Properties.Resources.WindowSet;
            pbTimingScheme.Image = ElteRio.Properties.Resources.timingScheme;
            pbPlayText.Image = ElteRio.Properties.Resources.playText_sel;
            pbPlayTextNew.Image = ElteRio.Properties.Resources.playText;
        }

        /// <summary>
        /// The animation tab has no loader and sets index 5, which later refreshes ignore.
        /// </summary>
        private void pbAnimationEffect_MouseUp(object sender, MouseEventArgs e)
        {
            ChangeTool(m_ucAnimation);

            m_nSelectFunction = 5;

            pbPlayControl.Image = ElteRio.Properties.Resources.PlayControl;
            pbAnimationEffect.Image = ElteRio.Properties.Resources.animationEffect_sel;
            pbWindowSet.Image = ElteRio.Properties.Resources.WindowSet;
            pbTimingScheme.Image = ElteRio.Properties.Resources.timingScheme;
            pbPlayText.Image = ElteRio.Properties.Resources.playText;
            pbPlayTextNew.Image = ElteRio.Properties.Resources.playText;

        }



        /// <summary>
        /// Also wired to label2's MouseUp in InitializeComponent, so clicking that label selects
        /// the same tab.
        /// </summary>
        private void pbPlayTextNew_MouseUp(object sender, MouseEventArgs e)
        {
            ChangeTool(m_ucPlayTextNew);

            if (m_nSelectFunction != 4)
                ReadRollTextNew();

            m_nSelectFunction = 4;

            pbPlayControl.Image = ElteRio.Properties.Resources.PlayControl;
            pbAnimationEffect.Image = ElteRio.Properties.Resources.animationEffect;
            pbWindowSet.Image = ElteRio.Properties.Resources.WindowSet;
            pbTimingScheme.Image = ElteRio.Properties.Resources.timingScheme;
            pbPlayText.Image = ElteRio.Properties.Resources.playText;
            pbPlayTextNew.Image = ElteRio.Properties.Resources.playText_sel;
        }


        /// <summary>
        /// Rebuilds the group rows from the given list, one 59-pixel row per group, with the device
        /// panel hidden. Then it opens group 0.
        /// </summary>
        public void UpdateDevice(List<CGroupData> groupList)
        {
            m_listGroupData = groupList;
            m_nSelectGroup = -1;

            // Old group rows are disposed before the clear. The clear also detaches plDevice,
            // which SetSelectGroup adds back when it opens a group.
            foreach (UCDeviceGroup old in m_listUCGroup)
                old.Dispose();
            plGroup.Controls.Clear();
            m_listUCGroup.Clear();
            plDevice.Visible = false;
            for (int i = 0; i < m_listGroupData.Count; i++)
            {
                UCDeviceGroup uc = new UCDeviceGroup(i, m_listGroupData[i], this);
                plGroup.Controls.Add(uc);
                m_listUCGroup.Add(uc);

            }
            // Height before any group opens. For example, 4 groups give 59 * 4 = 236 pixels.
            plGroup.Size = new Size(179, 59 * m_listUCGroup.Count);

            // With an empty list, index 0 fails the bounds check in SetSelectGroup, so no group
            // opens and the device panel stays hidden.
            SetSelectGroup(0);
        }

        public void SetSelectGroup(int nGroup)
        {
            Trace.WriteLine(null, "UCVideoControl.SetSelectGroup");
            // Only the upper bound is checked. An empty group list makes every call return here.
            if (nGroup >= m_listGroupData.Count)
                return;

            for (int i = 0; i < m_listUCGroup.Count; i++)
            {
                m_listUCGroup[i].myUnselect();
            }
            m_listUCGroup[nGroup].mySelect();

            // Clicking the group that is already open takes the else branch and collapses it; any
            // other group, or any group when none is open, opens.
            if (m_nSelectGroup==-1||nGroup != m_nSelectGroup)
            {
                m_nSelectGroup = nGroup;
                m_nSelectDevice = -1;

                // Device rows of the previously open group are disposed and rebuilt for the new
                // group, with m_nSelectDevice reset so no device is picked.
                foreach (UCDevice old in m_listUCDevice)
                    old.Dispose();
                plDevice.Controls.Clear();
                m_listUCDevice.Clear();
                for (int i = 0; i < m_listGroupData[nGroup].m_listDevice.Count; i++)
                {
                    UCDevice uc = new UCDevice(i, nGroup, m_listGroupData[nGroup].m_listDevice[i], this);
                    plDevice.Controls.Add(uc);
                    m_listUCDevice.Add(uc);
                }

                // Adds plDevice back to plGroup, because UpdateDevice's plGroup.Controls.Clear
                // removed it.
                plGroup.Controls.Add(plDevice);

                // The device panel sits directly under the opened group's row. For example, with 3
                // groups and group 1 holding 2 devices, plDevice goes at y = 2 * 59 = 118 with
                // height 118, and plGroup becomes (3 + 2) * 59 = 295 tall.
                plDevice.Location = new Point(0, (nGroup + 1) * 59);

                plDevice.Size = new Size(179, m_listGroupData[nGroup].m_listDevice.Count * 59);
                
                plGroup.Size = new Size(179, (m_listGroupData.Count + m_listGroupData[nGroup].m_listDevice.Count) * 59);

                plDevice.Visible = true;


                // Rows up to and including the opened group keep their plain positions. In the
                // example, group 0 is at 0 and group 1 is at 59.
                for (int i = 0; i <= nGroup; i++)
                {
                    m_listUCGroup[i].SetLocation(0, i * 59);
                }


                // Rows after the opened group are pushed down by the device panel height. In the
                // example, group 2 moves to 2 * 59 + 118 = 236.
                for (int i = nGroup + 1; i < m_listGroupData.Count; i++)
                {
                    m_listUCGroup[i].SetLocation(0, i * 59 + plDevice.Size.Height);
                }

            }
            else
            {
                // Collapsing clears both selections and restores plain row positions, but the tool
                // panels keep their Enabled state.
                m_nSelectGroup = -1;
                m_nSelectDevice = -1;
                plDevice.Visible = false;
                for (int i = 0; i < m_listGroupData.Count; i++)
                {
                    m_listUCGroup[i].SetLocation(0, i * 59);
                }
                    
            }

        }

        public void SetSelectDevice(int nGroup, int nDevice)
        {
            // Clicking the device that is already picked does nothing. nDevice indexes
            // m_listUCDevice, which only holds the rows of the open group.
            if (nGroup != m_nSelectGroup || nDevice != m_nSelectDevice)
            {
                for (int i = 0; i < m_listUCDevice.Count; i++)
                {
                    m_listUCDevice[i].myUnselect();
                }
                m_listUCDevice[nDevice].mySelect();

                // The first device pick enables the five data panels. Later picks leave them
                // enabled, and m_ucAnimation is not touched.
                m_ucPlayControl.Enabled = true;
                m_ucPlayText.Enabled = true;
                m_ucTimingScheme.Enabled = true;
                m_ucWindowSet.Enabled = true;
                m_ucPlayTextNew.Enabled = true;

                Trace.WriteLine(null, "UCVideoControl.SetSelectDevice");
                m_nSelectDevice = nDevice;

                // Same dispatch as RefreshInterface, so the active tab reloads for the newly
                // picked device.
                switch (m_nSelectFunction)
                {
                    case 0:
                        ReadPlayList();
                        break;
                    case 1:
                        ReadWindowSet();
                        break;
                    case 2:
                        ReadTimingScheme();
                        break;
                    case 3:
                        ReadRollText();
                        break;
                    case 4:
                        ReadRollTextNew();
                        break;
                }

            }
        }

        /// <summary>
        /// Each Read method returns while no device is picked, passes the device to its panel, and
        /// sends a request only when the device has at least one play window.
        /// </summary>
        private void ReadPlayList()
        {
            if (m_nSelectDevice == -1 || m_nSelectDevice == -1)
                return;
            CVideoMethod method = new CVideoMethod();
            CDeviceData dev = m_listGroupData[m_nSelectGroup].m_listDevice[m_nSelectDevice];
            m_ucPlayControl.UpdateDeviceInfo(dev);
            // The request uses only the ID of the device's first play window.
            if (dev.m_listPlayWindow.Count > 0)
                method.ReadPlayList(dev, dev.m_listPlayWindow[0].m_nID);
        }

        private void ReadWindowSet()
        {
            if (m_nSelectDevice == -1 || m_nSelectDevice == -1)
                return;
            CVideoMethod method = new CVideoMethod();
            CDeviceData dev = m_listGroupData[m_nSelectGroup].m_listDevice[m_nSelectDevice];
            m_ucWindowSet.UpdateDeviceInfo(dev);
            if (dev.m_listPlayWindow.Count > 0)
                method.GetWindowSetPar(dev,dev.m_listPlayWindow[0].m_nID);
        }

        private void ReadTimingScheme()
        {
            if (m_nSelectDevice == -1 || m_nSelectDevice == -1)
                return;
            CVideoMethod method = new CVideoMethod();
            CDeviceData dev = m_listGroupData[m_nSelectGroup].m_listDevice[m_nSelectDevice];
            m_ucTimingScheme.UpdateDeviceInfo(dev);
            if (dev.m_listPlayWindow.Count > 0)
                method.GetTimingScheme(dev,dev.m_listPlayWindow[0].m_nID);
        }

        private void ReadRollText()
        {
            if (m_nSelectDevice == -1 || m_nSelectDevice == -1)
                return;
            CVideoMethod method = new CVideoMethod();
            CDeviceData dev = m_listGroupData[m_nSelectGroup].m_listDevice[m_nSelectDevice];
            m_ucPlayText.UpdateDeviceInfo(dev);
            // The window count is checked here, but the request is made with the device alone.
            if (dev.m_listPlayWindow.Count > 0)
                method.GetRollText(dev);
        }

        private void ReadRollTextNew()
        {
            if (m_nSelectDevice == -1 || m_nSelectDevice == -1)
                return;
            CVideoMethod method = new CVideoMethod();
            CDeviceData dev = m_listGroupData[m_nSelectGroup].m_listDevice[m_nSelectDevice];
            m_ucPlayTextNew.UpdateDeviceInfo(dev);
            if (dev.m_listPlayWindow.Count > 0)
                method.GetMutiTextFromDevice(dev);
        }

        public void UpdatePlayList(ReceivePlayList list)
        {
            m_ucPlayControl.UpdatePlayList(list);

        }
        /// <summary>
        /// Media lists are routed by the active tab: to play control on tab 0, to timing scheme on
        /// tab 2, and dropped on any other tab.
        /// </summary>
        public void UpdateAllMedia(List<string> listMedia)
        {
            if (m_nSelectFunction==0)
                m_ucPlayControl.UpdateAllMedia(listMedia);
            else if(m_nSelectFunction==2)
                m_ucTimingScheme.UpdateAllMedia(listMedia);
        }
        /// <summary>
        /// Unlike UpdateAllMedia, this and the other forwarding methods pass data to their panel
        /// whatever tab is active.
        /// </summary>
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

        // Event fire when MouseWheel event is occur
        private void Uc_Child_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // Pointer position in screen coordinates, compared against both panels after
                // converting each one's display rectangle to screen coordinates.
                System.Drawing.Point pt = System.Windows.Forms.Control.MousePosition;
                if ((this.plGroup.RectangleToScreen(this.plGroup.DisplayRectangle).Contains(pt)) || 
                    (this.plDevice.RectangleToScreen(this.plDevice.DisplayRectangle).Contains(pt)))
                {
                    // One standard wheel notch (Delta 120) moves the bar by 10. Wheeling down
                    // gives a negative Delta and so raises Value. Any exception thrown while
                    // setting Value is discarded by the catch below.
                    vSbarGroup.Value = vSbarGroup.Value - e.Delta / 12;
                }
            }
            catch
            { }
        }

        private void vSbarGroup_ValueChanged(object sender, EventArgs e)
        {
            int iOffset;
            // At the bottom of the scroll range, the list is offset by the full overflow plus one
            // so its last row is fully in view.
            if (vSbarGroup.Value >= vSbarGroup.Maximum + 1 - vSbarGroup.LargeChange)
            {
                iOffset = plGroup.Height - plParent.Height + 1;
            }
            else
            {
                // Otherwise the offset scales linearly with Value. For example, with plGroup 700
                // tall and plParent 505, Value 45 gives 195 * 45 / 90 = 97, so plGroup.Top becomes
                // -97. When plGroup is shorter than plParent the difference is negative, and
                // plGroup moves down instead.
                iOffset = (plGroup.Height - plParent.Height) * vSbarGroup.Value / (90);
            }
            plGroup.Top = -iOffset;
        }

        private System.ComponentModel.IContainer components = null;

        private Panel plGroup;
        private Panel panel1;
        private PictureBox pbPlayControl;
        private PictureBox pbAnimationEffect;
        private PictureBox pbPlayText;
        private PictureBox pbTimingScheme;
        private PictureBox pbWindowSet;
        private Panel plVideoChild;
        private CSharpWin.VScrollBarEx vSbarGroup;
        private Label label4;
        private Label lblPlayText;
        private Label lblTimingScheme;
        private Label lblWindowSet;
        private Label lblPlay;
        private Panel plDevice;
        private Panel plParent;
        private Label label2;
        private Label label1;
        private PictureBox pbPlayTextNew;

        /// <summary>
        /// Disposes the designer component container, then the base control, which also disposes
        /// the child controls it still holds.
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
        /// Builds the layout: plParent on the left holds plGroup (with plDevice inside) and the
        /// scroll bar docked right; panel1 along the top holds the tab pictures and labels;
        /// plVideoChild fills the rest and is anchored on all sides. The animation tab picture and
        /// its label are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.plGroup = new System.Windows.Forms.Panel();
            this.plDevice = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pbPlayTextNew = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPlayText = new System.Windows.Forms.Label();
            this.lblTimingScheme = new System.Windows.Forms.Label();
            this.lblWindowSet = new System.Windows.Forms.Label();
            this.lblPlay = new System.Windows.Forms.Label();
            this.pbAnimationEffect = new System.Windows.Forms.PictureBox();
            this.pbPlayText = new System.Windows.Forms.PictureBox();
            this.pbTimingScheme = new System.Windows.Forms.PictureBox();
            this.pbWindowSet = new System.Windows.Forms.PictureBox();
            this.pbPlayControl = new System.Windows.Forms.PictureBox();
            this.plVideoChild = new System.Windows.Forms.Panel();
            this.vSbarGroup = new CSharpWin.VScrollBarEx();
            this.plParent = new System.Windows.Forms.Panel();
            this.plGroup.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlayTextNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAnimationEffect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlayText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTimingScheme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWindowSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlayControl)).BeginInit();
            this.plParent.SuspendLayout();
            this.SuspendLayout();
            // 
            // plGroup
            // 
            this.plGroup.Controls.Add(this.plDevice);
            this.plGroup.Location = new System.Drawing.Point(0, 0);
            this.plGroup.Name = "plGroup";
            this.plGroup.Size = new System.Drawing.Size(179, 279);
            this.plGroup.TabIndex = 0;
            // 
            // plDevice
            // 
            this.plDevice.Location = new System.Drawing.Point(0, 44);
            this.plDevice.Name = "plDevice";
            this.plDevice.Size = new System.Drawing.Size(179, 100);
            this.plDevice.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pbPlayTextNew);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblPlayText);
            this.panel1.Controls.Add(this.lblTimingScheme);
            this.panel1.Controls.Add(this.lblWindowSet);
            this.panel1.Controls.Add(this.lblPlay);
            this.panel1.Controls.Add(this.pbAnimationEffect);
            this.panel1.Controls.Add(this.pbPlayText);
            this.panel1.Controls.Add(this.pbTimingScheme);
            this.panel1.Controls.Add(this.pbWindowSet);
            this.panel1.Controls.Add(this.pbPlayControl);
            this.panel1.Location = new System.Drawing.Point(200, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(688, 89);
            this.panel1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(354, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 10);
            this.label2.TabIndex = 12;
            this.label2.Text = "多行";
            this.label2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbPlayTextNew_MouseUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(275, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 10);
            this.label1.TabIndex = 11;
            this.label1.Text = "单行";
            // 
            // pbPlayTextNew
            // 
            this.pbPlayTextNew.BackgroundImage = ElteRio.Properties.Resources.playText;
            this.pbPlayTextNew.Location = new System.Drawing.Point(331, 10);
            this.pbPlayTextNew.Name = "pbPlayTextNew";
            this.pbPlayTextNew.Size = new System.Drawing.Size(79, 49);
            this.pbPlayTextNew.TabIndex = 10;
            this.pbPlayTextNew.TabStop = false;
            this.pbPlayTextNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbPlayTextNew_MouseUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(491, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "动画效果";
            this.label4.Visible = false;
            // 
            // lblPlayText
            // 
            this.lblPlayText.AutoSize = true;
            this.lblPlayText.Location = new System.Drawing.Point(303, 62);
            this.lblPlayText.Name = "lblPlayText";
            this.lblPlayText.Size = new System.Drawing.Size(53, 12);
            this.lblPlayText.TabIndex = 8;
            this.lblPlayText.Text = "插播文字";
            // 
            // lblTimingScheme
            // 
            this.lblTimingScheme.AutoSize = true;
            this.lblTimingScheme.Location = new System.Drawing.Point(186, 62);
            this.lblTimingScheme.Name = "lblTimingScheme";
            this.lblTimingScheme.Size = new System.Drawing.Size(53, 12);
            this.lblTimingScheme.TabIndex = 7;
            this.lblTimingScheme.Text = "定时方案";
            // 
            // lblWindowSet
            // 
            this.lblWindowSet.AutoSize = true;
            this.lblWindowSet.Location = new System.Drawing.Point(104, 62);
            this.lblWindowSet.Name = "lblWindowSet";
            this.lblWindowSet.Size = new System.Drawing.Size(53, 12);
            this.lblWindowSet.TabIndex = 6;
            this.lblWindowSet.Text = "窗体设置";
            // 
            // lblPlay
            // 
            this.lblPlay.AutoSize = true;
            this.lblPlay.Location = new System.Drawing.Point(31, 62);
            this.lblPlay.Name = "lblPlay";
            this.lblPlay.Size = new System.Drawing.Size(53, 12);
            this.lblPlay.TabIndex = 5;
            this.lblPlay.Text = "播放控制";
            // 
            // pbAnimationEffect
            // 
            this.pbAnimationEffect.BackgroundImage = ElteRio.Properties.Resources.animationEffect;
            this.pbAnimationEffect.Location = new System.Drawing.Point(479, 10);
            this.pbAnimationEffect.Name = "pbAnimationEffect";
            this.pbAnimationEffect.Size = new System.Drawing.Size(79, 49);
            this.pbAnimationEffect.TabIndex = 4;
            this.pbAnimationEffect.TabStop = false;
            this.pbAnimationEffect.Visible = false;
            this.pbAnimationEffect.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbAnimationEffect_MouseUp);
            // 
            // pbPlayText
            // 
            this.pbPlayText.BackgroundImage = ElteRio.Properties.Resources.playText;
            this.pbPlayText.Location = new System.Drawing.Point(252, 10);
            this.pbPlayText.Name = "pbPlayText";
            this.pbPlayText.Size = new System.Drawing.Size(79, 49);
            this.pbPlayText.TabIndex = 3;
            this.pbPlayText.TabStop = false;
            this.pbPlayText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbPlayText_MouseUp);
            // 
            // pbTimingScheme
            // 
            this.pbTimingScheme.BackgroundImage = ElteRio.Properties.Resources.timingScheme;
            this.pbTimingScheme.Location = new System.Drawing.Point(173, 10);
            this.pbTimingScheme.Name = "pbTimingScheme";
            this.pbTimingScheme.Size = new System.Drawing.Size(79, 49);
            this.pbTimingScheme.TabIndex = 2;
            this.pbTimingScheme.TabStop = false;
            this.pbTimingScheme.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbTimingScheme_MouseUp);
            // 
            // pbWindowSet
            // 
            this.pbWindowSet.BackgroundImage = ElteRio.Properties.Resources.WindowSet;
            this.pbWindowSet.Location = new System.Drawing.Point(94, 10);
            this.pbWindowSet.Name = "pbWindowSet";
            this.pbWindowSet.Size = new System.Drawing.Size(79, 49);
            this.pbWindowSet.TabIndex = 1;
            this.pbWindowSet.TabStop = false;
            this.pbWindowSet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbWindowSet_MouseUp);
            // 
            // pbPlayControl
            // 
            this.pbPlayControl.BackgroundImage = ElteRio.Properties.Resources.PlayControl;
            this.pbPlayControl.Image = ElteRio.Properties.Resources.PlayControl_sel;
            this.pbPlayControl.Location = new System.Drawing.Point(16, 10);
            this.pbPlayControl.Name = "pbPlayControl";
            this.pbPlayControl.Size = new System.Drawing.Size(79, 49);
            this.pbPlayControl.TabIndex = 0;
            this.pbPlayControl.TabStop = false;
            this.pbPlayControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbPlayControl_MouseUp);
            // 
            // plVideoChild
            // 
            this.plVideoChild.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plVideoChild.Location = new System.Drawing.Point(203, 93);
            this.plVideoChild.Name = "plVideoChild";
            this.plVideoChild.Size = new System.Drawing.Size(686, 412);
            this.plVideoChild.TabIndex = 2;
            // 
            // vSbarGroup
            // 
            this.vSbarGroup.Dock = System.Windows.Forms.DockStyle.Right;
            this.vSbarGroup.Location = new System.Drawing.Point(181, 0);
            this.vSbarGroup.Name = "vSbarGroup";
            this.vSbarGroup.Size = new System.Drawing.Size(17, 505);
            this.vSbarGroup.TabIndex = 0;
            this.vSbarGroup.ValueChanged += new System.EventHandler(this.vSbarGroup_ValueChanged);
            // 
            // plParent
            // 
            this.plParent.Controls.Add(this.plGroup);
            this.plParent.Controls.Add(this.vSbarGroup);
            this.plParent.Location = new System.Drawing.Point(0, 0);
            this.plParent.Name = "plParent";
            this.plParent.Size = new System.Drawing.Size(198, 505);
            this.plParent.TabIndex = 3;
            // 
            // UCVideoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.Controls.Add(this.plParent);
            this.Controls.Add(this.plVideoChild);
            this.Controls.Add(this.panel1);
            this.Name = "UCVideoControl";
            this.Size = new System.Drawing.Size(897, 513);
            this.Load += new System.EventHandler(this.UCVideoControl_Load);
            this.plGroup.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlayTextNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAnimationEffect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlayText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTimingScheme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWindowSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlayControl)).EndInit();
            this.plParent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
