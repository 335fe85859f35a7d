/*
 * A WinForms control that lists a device's timing schemes for one play window and lets the user
 * add, edit and delete them through CVideoMethod requests. UpdateDeviceInfo fills the window combo
 * box, and committing a window choice requests that window's schemes. UpdateSchemeList rebuilds
 * the cached m_listTimingScheme and lBoxScheme in the same order, so the same index picks the same
 * scheme in both. Selecting a scheme shows its details and requests its play list, which
 * UpdateSchemePlayList applies. Edit opens its dialog only from there, either on a reply or when
 * the one-second timer passes null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using ElteRio.Data;
using ElteRio.Video.AddScheme;
using ElteRio.GUI;
using System.IO;
namespace ElteRio.Video
{
    public class UCTimingScheme : UserControl
    {
        /// <summary>
        /// Stays null until UpdateDeviceInfo gets a non-null device, and Add and Edit return while
        /// it is null. Its m_listTimingScheme is kept index-aligned with the items of lBoxScheme.
        /// </summary>
        private CDeviceData m_cDeviceData;
        ComponentResourceManager _resources;
        /// <summary>
        /// Holds the most recent add or edit dialog, and UpdateAllMedia forwards media to it only
        /// while it is visible.
        /// </summary>
        private FrmAddScheme m_frmAddScheme;
        /// <summary>
        /// Set from an Add or Edit click until that dialog closes. UpdateSchemePlayList uses it to
        /// decide whether an arriving play list opens the edit dialog or only refreshes
        /// listBoxPlay.
        /// </summary>
        private bool m_isAddOrEdit;
        private ComboBox cbxVideoWindow;
        private Label label2;
        private Button btnEdit;
        private Button btnDelete;
        private Button btnAdd;
        private ListBox lBoxScheme;
        /// <summary>
        /// Acts as a one-second fallback for Edit: if no play list has arrived, its tick calls
        /// UpdateSchemePlayList(null) so the dialog still opens.
        /// </summary>
        private Timer timerSchemePlayList;
        private ListBox listBoxPlay;
        private Label label1;
        private TextBox tboxSchemeInfo;
        private Label label3;
        /// <summary>
        /// Holds the ID of the chosen play window, not its combo index, and every get, set and
        /// delete request sends it. It stays 0 until a device with at least one window is set.
        /// </summary>
        int m_nSelPlayWindowID = 0;

        bool m_bPause = false;
        bool m_isReadPlayListEnd = false;
        private IContainer components = null;
        public UCTimingScheme()
        {
            InitializeComponent();
            // Localized display strings come from the ShowBoxLanguage resources, apart from the
            // control's own layout resources used in InitializeComponent.
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
        }

        private void UCTimingScheme_Load(object sender, EventArgs e)
        {
            m_isAddOrEdit = false;
        }

        private void cbxVideoWindow_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
           if (null == m_cDeviceData)
            {
                return;
            }
            m_isAddOrEdit = true;
            // The new scheme number is one past the cached count, matching the 1-based numbering
            // used by delete and read: with 3 cached schemes the dialog gets 4.
            m_frmAddScheme = new FrmAddScheme(m_cDeviceData, true,  m_nSelPlayWindowID, m_cDeviceData.m_listTimingScheme.Count + 1);
            if (DialogResult.OK == m_frmAddScheme.ShowDialog())
            {
                SendTimingSchemeToDevice(m_frmAddScheme.GetNewTimingScheme());
                // The list request goes out half a second after the set, and the UI thread is
                // blocked for that time.
                System.Threading.Thread.Sleep(500);
                GetTimingSchemeList();
            }
            m_isAddOrEdit = false;
        }


        public void UpdateDeviceInfo(CDeviceData device)
        {
            if (null == device)
            {
                return;
            }
            this.Enabled = true;
            m_cDeviceData = device;
            List<string> listWindows = new List<string>();
            // Each combo entry is the String4 prefix plus the window ID, so combo index i maps to
            // m_listPlayWindow[i].
            string strString = _resources.GetString("String4");
            for (int i = 0; i < m_cDeviceData.m_listPlayWindow.Count; i++)
            {
                listWindows.Add(strString + m_cDeviceData.m_listPlayWindow[i].m_nID);
            }
            cbxVideoWindow.DataSource = listWindows.ToArray();
            if (listWindows.Count > 0)
            {
                cbxVideoWindow.SelectedIndex = 0;
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so only
                // the ID is stored here and no scheme list is requested.
                m_nSelPlayWindowID = m_cDeviceData.m_listPlayWindow[0].m_nID;
            }
        }

        public void UnselectDevice()
        {
            this.Enabled = false;
            cbxVideoWindow.DataSource = new List<string>();
            lBoxScheme.Items.Clear();
            listBoxPlay.Items.Clear();
            tboxSchemeInfo.Text = "";
        }

        public void UpdateSchemeList(ReceiveTimingScheme scheme)
        {
            if (null == m_cDeviceData)
            {
                return;
            }
            // Both lists are cleared and refilled together to keep lBoxScheme index i equal to
            // m_listTimingScheme index i.
            m_cDeviceData.m_listTimingScheme.Clear();
            lBoxScheme.Items.Clear();
            // Each received entry is copied field by field into a new CTimingScheme. The play list
            // is not part of this data and is filled later by UpdateSchemePlayList.
            for (int i = 0; i < scheme.content.arr.Count; i++)
            {
                CTimingScheme clockScheme = new CTimingScheme();
                clockScheme.m_nWindowId = scheme.content.arr[i].win_id;
                clockScheme.m_nProId = scheme.content.arr[i].pro_id;
                clockScheme.m_strProName = scheme.content.arr[i].pro_name;
                clockScheme.m_nClockType = scheme.content.arr[i].clock_type;
                clockScheme.m_nClockX = scheme.content.arr[i].clock_x;
                clockScheme.m_nClockY = scheme.content.arr[i].clock_y;
                clockScheme.m_nClockW = scheme.content.arr[i].clock_w;
                clockScheme.m_nClockH = scheme.content.arr[i].clock_h;
                clockScheme.m_nIsExec = scheme.content.arr[i].is_exec;
                clockScheme.m_nMoveSpeed = scheme.content.arr[i].move_speed;
                clockScheme.m_nWordColor = scheme.content.arr[i].word_color;
                clockScheme.m_nWordOri = scheme.content.arr[i].word_ori;
                clockScheme.m_nWordSize= scheme.content.arr[i].word_size;
                clockScheme.m_nWordPosX = scheme.content.arr[i].pos_x;
                clockScheme.m_nWordPosY = scheme.content.arr[i].pos_y;
                clockScheme.m_nWordPosZ = scheme.content.arr[i].pos_z;
                clockScheme.m_strTextContent = scheme.content.arr[i].move_word;
                clockScheme.m_strTime = scheme.content.arr[i].timer_date;
                m_cDeviceData.m_listTimingScheme.Add(clockScheme);
                lBoxScheme.Items.Add(clockScheme.m_strProName);
            }
        }

        private void cbxVideoWindow_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                tboxSchemeInfo.Text = "";
                listBoxPlay.Items.Clear();
                // The window ID is looked up by combo index. The empty catch swallows any
                // exception, for example a null device, leaving the detail boxes cleared.
                m_nSelPlayWindowID = m_cDeviceData.m_listPlayWindow[cbxVideoWindow.SelectedIndex].m_nID;
                CVideoMethod method = new CVideoMethod();
                // Only issues the request; lBoxScheme is not changed here but rebuilt when
                // UpdateSchemeList runs.
                method.GetTimingScheme(m_cDeviceData, m_cDeviceData.m_listPlayWindow[cbxVideoWindow.SelectedIndex].m_nID);
            }
            catch {
            }

        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try {
                if (-1 == lBoxScheme.SelectedIndex)
                {
                    return;
                }
                CVideoMethod method = new CVideoMethod();
                List<string> newList = new List<string>();
                // Device scheme numbers are 1-based: the second entry (index 1) is sent as "2".
                newList.Add((lBoxScheme.SelectedIndex + 1).ToString());
                
                // The window is the one whose schemes are listed, as for add and edit.
                if (method.DeleteTimingSchemePlayList(m_cDeviceData, m_nSelPlayWindowID, newList))
                {
                    // The cached schemes lose the same entry, so list box index i still refers to
                    // m_listTimingScheme[i].
                    m_cDeviceData.m_listTimingScheme.RemoveAt(lBoxScheme.SelectedIndex);
                    // The cache entry is removed first, while SelectedIndex still points at the
                    // deleted item, because removing the list box item changes the selection.
                    lBoxScheme.Items.RemoveAt(lBoxScheme.SelectedIndex);
                    // Clears the combo selection only; m_nSelPlayWindowID keeps the previous
                    // window ID.
                    cbxVideoWindow.SelectedIndex = -1;
                    tboxSchemeInfo.Text = "";
                    listBoxPlay.Items.Clear();
                }
            }
            catch {
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (null == m_cDeviceData || -1 == lBoxScheme.SelectedIndex)
            {
                return;
            }
            m_isAddOrEdit = true;
            // Edit works in two steps: request the play list now, then open the dialog in
            // UpdateSchemePlayList when a reply arrives or the timer fires after 1000 ms.
            ReadSchemePlayList();
            timerSchemePlayList.Start();   
        }

        public void UpdateSchemePlayList(ReceiveTimingSchemeVideo video)
        {
            // Stopping the timer here keeps a later tick from running this again with null for the
            // same request.
            timerSchemePlayList.Stop();
            m_isReadPlayListEnd = true;
            if (null != video && -1 != lBoxScheme.SelectedIndex)
            {
                // Stores the device's play list paths on the selected cached scheme, while
                // listBoxPlay shows only file names: "/media/a.mp4" appears as "a.mp4".
                m_cDeviceData.m_listTimingScheme[lBoxScheme.SelectedIndex].m_listPlay = video.content.arr;
                listBoxPlay.Items.Clear();
                for (int i = 0; i < m_cDeviceData.m_listTimingScheme[lBoxScheme.SelectedIndex].m_listPlay.Count; i++)
                {
                    string name = Path.GetFileName(m_cDeviceData.m_listTimingScheme[lBoxScheme.SelectedIndex].m_listPlay[i]);
                    listBoxPlay.Items.Add(name);
                }
            }

            if (m_isAddOrEdit)
            {
                // Opens the dialog in edit mode (false) with the zero-based index of the selected
                // scheme.
                m_frmAddScheme = new FrmAddScheme(m_cDeviceData, false, m_nSelPlayWindowID, (lBoxScheme.SelectedIndex));
                if (DialogResult.OK == m_frmAddScheme.ShowDialog())
                {
                    SendTimingSchemeToDevice(m_frmAddScheme.GetNewTimingScheme());
                    System.Threading.Thread.Sleep(500);
                    GetTimingSchemeList();
                }
                // Resetting the flag here means later play list arrivals from plain selection only
                // refresh listBoxPlay.
                m_isAddOrEdit = false;
            }             
        }

        public void UpdateAllMedia(List<string> listMedia)
        {
            // Media lists are passed on only while the dialog is shown.
            if (m_frmAddScheme.Visible)
            {
                m_frmAddScheme.UpdateAllMedia(listMedia);
            }
        }

        private void ReadSchemePlayList()
        {
            CVideoMethod vMethod = new CVideoMethod();
            // Requests the play list for the 1-based number of the selected scheme.
            vMethod.GetTimingSchemePlayList(m_cDeviceData, m_nSelPlayWindowID, lBoxScheme.SelectedIndex+1);
        }



        private void timerSchemePlayList_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the fallback fire once per Edit click.
            timerSchemePlayList.Stop();
            UpdateSchemePlayList(null);
        }

        private void SendTimingSchemeToDevice(CTimingScheme scheme)
        {
            CVideoMethod vMethod = new CVideoMethod();
            vMethod.SetTimingScheme(m_cDeviceData, scheme);
        }

        private void GetTimingSchemeList()
        {
            CVideoMethod vMethod = new CVideoMethod();
            vMethod.GetTimingScheme(m_cDeviceData, m_nSelPlayWindowID);
        }

        private void lBoxScheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The lists below map stored numeric codes to localized labels by position. Valid word
            // colors are 0–12 (String27–String39), so color code 0 shows String27. Valid
            // orientations are 0–4.
            int nSelectedIndex = lBoxScheme.SelectedIndex;
            if (-1 != nSelectedIndex)
            {
                List<string> listWordColors = new List<string>();
                listWordColors.Add(_resources.GetString("String27"));
                listWordColors.Add(_resources.GetString("String28"));
                listWordColors.Add(_resources.GetString("String29"));
                listWordColors.Add(_resources.GetString("String30"));
                listWordColors.Add(_resources.GetString("String31"));
                listWordColors.Add(_resources.GetString("String32"));
                listWordColors.Add(_resources.GetString("String33"));
                listWordColors.Add(_resources.GetString("String34"));
                listWordColors.Add(_resources.GetString("String35"));
                listWordColors.Add(_resources.GetString("String36"));
                listWordColors.Add(_resources.GetString("String37"));
                listWordColors.Add(_resources.GetString("String38"));
                listWordColors.Add(_resources.GetString("String39"));

                List<string> listOrients = new List<string>();
                listOrients.Add(_resources.GetString("String23"));                
                listOrients.Add(_resources.GetString("String24"));                
                listOrients.Add(_resources.GetString("String25"));
                listOrients.Add(_resources.GetString("String26"));
                listOrients.Add(_resources.GetString("String50"));



                string strInfo = _resources.GetString("String40") + ":" + m_cDeviceData.m_listTimingScheme[nSelectedIndex].m_strTextContent + "\r\n";
                strInfo += _resources.GetString("String41") + ":" + m_cDeviceData.m_listTimingScheme[nSelectedIndex].m_nMoveSpeed + "\r\n";
                strInfo += _resources.GetString("String42") + ":" + m_cDeviceData.m_listTimingScheme[nSelectedIndex].m_nWordSize + "\r\n";
                strInfo += _resources.GetString("String43") + ":" + listWordColors[m_cDeviceData.m_listTimingScheme[nSelectedIndex].m_nWordColor] + "\r\n";
                strInfo += _resources.GetString("String44") + ":" + listOrients[m_cDeviceData.m_listTimingScheme[nSelectedIndex].m_nWordOri] + "\r\n ";
                strInfo += _resources.GetString("String45") + ":X" + m_cDeviceData.m_listTimingScheme[nSelectedIndex].m_nWordPosX;
                strInfo += ",Y" + m_cDeviceData.m_listTimingScheme[nSelectedIndex].m_nWordPosY;
                strInfo += ",Z" + m_cDeviceData.m_listTimingScheme[nSelectedIndex].m_nWordPosZ + "\r\n";
                strInfo += _resources.GetString("String46") + ":";
                // An exec value of exactly 1 shows String47, and any other value shows String48.
                if(1 == m_cDeviceData.m_listTimingScheme[nSelectedIndex].m_nIsExec)
                    strInfo += _resources.GetString("String47") + "\r\n";
                else
                    strInfo+= _resources.GetString("String48") + "\r\n";
                strInfo += _resources.GetString("String49") + ":\r\n";
                strInfo += m_cDeviceData.m_listTimingScheme[nSelectedIndex].m_strTime;
                tboxSchemeInfo.Text = strInfo;
                // Every new selection also requests that scheme's play list, which refreshes
                // listBoxPlay when it arrives.
                ReadSchemePlayList();
            }
        }

        /// <summary>
        /// The components container owns the play list timer, so disposing it also releases the
        /// timer.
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
        /// Builds the controls, applies layout from the control's own resources and wires every
        /// event handler, including the timer's 1000 ms tick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCTimingScheme));
            this.cbxVideoWindow = new ComboBox();
            this.label2 = new Label();
            this.btnAdd = new Button();
            this.btnDelete = new Button();
            this.btnEdit = new Button();
            this.lBoxScheme = new ListBox();
            this.timerSchemePlayList = new Timer(this.components);
            this.listBoxPlay = new ListBox();
            this.label1 = new Label();
            this.tboxSchemeInfo = new TextBox();
            this.label3 = new Label();
            this.SuspendLayout();
            // 
            // cbxVideoWindow
            // 
            resources.ApplyResources(this.cbxVideoWindow, "cbxVideoWindow");
            this.cbxVideoWindow.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxVideoWindow.FormattingEnabled = true;
            this.cbxVideoWindow.Name = "cbxVideoWindow";
            this.cbxVideoWindow.SelectedIndexChanged += new EventHandler(this.cbxVideoWindow_SelectedIndexChanged);
            this.cbxVideoWindow.SelectionChangeCommitted += new EventHandler(this.cbxVideoWindow_SelectionChangeCommitted);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label2.Name = "label2";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Image = ElteRio.Properties.Resources.plus;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Image = ElteRio.Properties.Resources.reduce;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Image = ElteRio.Properties.Resources.edit;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // lBoxScheme
            // 
            resources.ApplyResources(this.lBoxScheme, "lBoxScheme");
            this.lBoxScheme.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.lBoxScheme.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lBoxScheme.FormattingEnabled = true;
            this.lBoxScheme.Name = "lBoxScheme";
            this.lBoxScheme.SelectedIndexChanged += new EventHandler(this.lBoxScheme_SelectedIndexChanged);
            // 
            // timerSchemePlayList
            // 
            this.timerSchemePlayList.Interval = 1000;
            this.timerSchemePlayList.Tick += new EventHandler(this.timerSchemePlayList_Tick);
            // 
            // listBoxPlay
            // 
            resources.ApplyResources(this.listBoxPlay, "listBoxPlay");
            this.listBoxPlay.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.listBoxPlay.ForeColor = System.Drawing.Color.White;
            this.listBoxPlay.FormattingEnabled = true;
            this.listBoxPlay.Name = "listBoxPlay";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // tboxSchemeInfo
            // 
            resources.ApplyResources(this.tboxSchemeInfo, "tboxSchemeInfo");
            this.tboxSchemeInfo.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tboxSchemeInfo.ForeColor = System.Drawing.Color.White;
            this.tboxSchemeInfo.Name = "tboxSchemeInfo";
            this.tboxSchemeInfo.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // UCTimingScheme
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tboxSchemeInfo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxPlay);
            this.Controls.Add(this.lBoxScheme);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.cbxVideoWindow);
            this.Controls.Add(this.label2);
            this.Name = "UCTimingScheme";
            this.Load += new EventHandler(this.UCTimingScheme_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
