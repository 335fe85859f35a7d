/*
 * Runs a three-step wizard dialog that builds or edits one timing scheme for a device, showing one
 * step control at a time in plChild. All three step controls receive the same CTimingScheme
 * object, and each step's finish method is called before moving forward. m_nStep tracks the
 * current page (1 to 3): btnNext_Click validates and advances, btnLast_Click goes back, and both
 * set the button captions. After the dialog returns OK, the caller reads the scheme from
 * GetNewTimingScheme.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ElteRio.Data;
using EasyControl.UControl.BaseForm;
using ElteRio.GUI;

namespace ElteRio.Video.AddScheme
{
    public partial class FrmAddScheme : FrmDialog
    {
        /// <summary>
        /// 多语言
        /// </summary>
        private System.ComponentModel.ComponentResourceManager _resources;
        /// <summary>
        /// 第一步
        /// </summary>
        private UCStep1 m_ucStep1 = null;
        /// <summary>
        /// 第二步
        /// </summary>
        private UCStep2 m_ucStep2 = null;
        /// <summary>
        /// 第三步
        /// </summary>
        private UCStep3 m_ucStep3 = null;
        /// <summary>
        /// 定时方案
        /// </summary>
        private CTimingScheme m_cTimingScheme = null;
        /// <summary>
        /// 设备信息
        /// </summary>
        private CDeviceData m_cDeviceData = null; 
        /// <summary>
        /// 当前步骤
        /// </summary>
        private int m_nStep = 1;

        /// <summary>
        /// 添加定时方案界面
        /// </summary>
        /// <param name="device">设备</param>
        /// <param name="isAdd">true为添加，false为修改</param>
        /// <param name="winID">空窗口ID</param>
        /// <param name="nProIndex">节目索引</param>
        public FrmAddScheme(CDeviceData device, bool isAdd, int winID, int nProIndex)
        {
            InitializeComponent();
            _resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowBoxLanguage));
            m_cDeviceData = device;
            if (isAdd)
            {
                // Add mode: the default name is "Pro_" followed by a 14-digit timestamp running
                // from year to second, and nProIndex is stored as the program id.
                m_cTimingScheme = new CTimingScheme();
                m_cTimingScheme.m_strProName = "Pro_" +
                    System.DateTime.Now.ToString("yyyyMMddHHmmss");
                m_cTimingScheme.m_nWindowId = winID;
                m_cTimingScheme.m_nProId = nProIndex;
            }
            else
            {
                // Edit mode: nProIndex is used as a position in the device's scheme list, so it
                // must be a valid index there.
                m_cTimingScheme = new CTimingScheme(device.m_listTimingScheme[nProIndex]);
            }

            // All three steps share this one instance, and GetNewTimingScheme returns the same
            // object.
            m_ucStep1 = new UCStep1(m_cTimingScheme);
            m_ucStep2 = new UCStep2(m_cTimingScheme);
            m_ucStep3 = new UCStep3(m_cTimingScheme);
        } 

        private void FrmAddScheme_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName;
            ChangeInterface(m_ucStep1);
            // The media request from step 3 is handled by building a CVideoMethod for this form's
            // device.
            m_ucStep3.GetDeviceAllMediaEvent += GetAllMediaList;
        } 

        private void GetAllMediaList(object sender, EventArgs e)
        {
            CVideoMethod method = new CVideoMethod();
            method.GetAllMedia(m_cDeviceData); 
        }

        /// <summary>
        /// The chosen items are added to step 3 only when the media picker closes with OK.
        /// </summary>
        public void UpdateAllMedia(List<string> listMedia)
        {
            FrmDeviceMedia frm = new FrmDeviceMedia(listMedia);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                List<string> filterList = frm.GetSelectList();
                m_ucStep3.AddVideoToList(filterList);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (m_nStep == 1)
            {
                // Only step 1 is checked before advancing; if the check fails, a message is shown
                // and the step stays the same.
                if (!m_ucStep1.CanNext())
                {
                    MessageBox.Show(_resources.GetString("String6"), Application.ProductName);
                }
                else
                {
                    m_ucStep1.step1Finish();
                    this.btnLast.Text = _resources.GetString("String17");
                    ChangeInterface(m_ucStep2);
                    m_nStep++;

                }
            }
            else if (m_nStep == 2)
            {
                // Step 2 is finished and the wizard advances without any check.
                m_ucStep2.step2Finish();
                m_nStep++;
                ChangeInterface(m_ucStep3);
                this.btnNext.Text = _resources.GetString("String18");
            }
            else if (m_nStep == 3)
            {
                m_ucStep3.Step3Finish();
                // Setting DialogResult on a modal form closes it, so step 3's finish call is the
                // last change made to the scheme.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            if (m_nStep == 3)
            {
                this.btnNext.Text = _resources.GetString("String19");
                ChangeInterface(m_ucStep2);
                m_nStep--;
            }
            else if (m_nStep == 2)
            {
                m_nStep--;
                ChangeInterface(m_ucStep1);
                this.btnLast.Text = _resources.GetString("String20");
            }
            else if (m_nStep == 1)
            {
                // Going back from the first step cancels and closes the dialog.
                this.DialogResult = DialogResult.Cancel;
            }

        }

        private void ChangeInterface(UserControl uc)
        {
            // Controls.Clear removes the step controls without disposing them, so each step keeps
            // its state when the user moves back and forth.
            this.plChild.Controls.Clear();
            this.plChild.Controls.Add(uc);
        }

        public CTimingScheme GetNewTimingScheme()
        {
            return m_cTimingScheme;
        }

    }
}
