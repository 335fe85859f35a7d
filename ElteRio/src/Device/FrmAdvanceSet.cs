/*
 * Edits a device's advanced settings in a dialog. Load copies the received system parameters into
 * the controls. The user can then edit the restart times, the hotspot or Wi-Fi choice, and an
 * optional device name and password. OK packs all of these into one settings object and sends it
 * through CDeviceMethod. Video source, rotation and single on/off are not held for OK; each is
 * sent to the device as soon as it changes. m_Connectwifi is shared by the SSID scan, the hotspot
 * handler and OK.
 */
using EasyControl.UControl.BaseForm;
using ElteRio.Data;
using ElteRio.GUI;
using ElteRio.Device.WIFI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElteRio.Device
{
    public partial class FrmAdvanceSet : FrmDialog
    {
        /// <summary>
        /// Passed to every CDeviceMethod call. Its user name and password are overwritten on OK
        /// when the safety box is checked.
        /// </summary>
        CDeviceData m_cDeviceData;
        /// <summary>
        /// Set by GetCurSSID or by a confirmed hotspot/network choice, and read by OK for ssid, pwd
        /// and type.
        /// </summary>
        WIFISSID m_Connectwifi;
        /// <summary>
        /// Brightness, over_login, save_path and bg_color are copied from here unchanged into the
        /// OK payload.
        /// </summary>
        ReceiveSystemPar m_SystemPar;
        ComponentResourceManager _resources;
        public FrmAdvanceSet(CDeviceData device, ReceiveSystemPar setting)
        {
            InitializeComponent();
            // The strings String9 to String11 come from the ShowBoxLanguage resources, not from
            // this form's own resources.
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            m_cDeviceData = device;
            m_SystemPar = setting;
        }
        private void FrmAdvanceSet_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName;
            // Load takes the safety panel's height off the form and moves plOther up by the same
            // amount. checkBoxSafety_CheckedChanged adds it back. For example, a 400-high form
            // with a 120-high panel becomes 280.
            this.Height = this.Height - plSafe.Height;
            plOther.Top = plOther.Top - plSafe.Height;
            // Auto start enables the time picker and the add button. checkBoxTimingRestart_MouseUp
            // keeps them in step afterwards.
            checkBoxTimingRestart.Checked = m_SystemPar.auto_start;
            if (m_SystemPar.auto_start)
            {
                dateTimeAdd.Enabled = true;
                btnAddTime.Enabled = true;
            }
            else
            {
                dateTimeAdd.Enabled = false;
                btnAddTime.Enabled = false;
            }
            // The device sends restart times as one comma-joined string, and btnOK_Click joins
            // them the same way. An empty string gives no entry.
            string[] time = m_SystemPar.restart.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < time.Length; i++)
            {
                listBoxTime.Items.Add(time[i]);
            }
            checkBoxSingleTurnOnOff.Checked = m_SystemPar.turnOnOff;
            // A value of 1 leaves the hotspot box unchecked and any other value checks it. OK
            // writes 2 for hotspot and 1 otherwise.
            if (m_SystemPar.is_wifi == 1)
            {
                checkBoxHotSpot.Checked = false;
            }
            else
            {
                checkBoxHotSpot.Checked = true;
            }
            // These values are used directly as item positions, so 0 to 2 for the video source and
            // 0 to 3 for rotation.
            cBoxVideoSource.SelectedIndex = m_SystemPar.video_source;
            cBoxScreenRotation.SelectedIndex = m_SystemPar.rotation;
            GetCurSSID();
        }
        /// <summary>
        /// Scans networks and keeps the first whose flag has bit 0 set. If none has it, the label
        /// and m_Connectwifi stay as they were.
        /// </summary>
        public void GetCurSSID()
        {
            CWifi cWifi = new CWifi();
            List<WIFISSID> WifiList = cWifi.ScanSSID();
            for (int i = 0; i < WifiList.Count; i++)
            {
                // For example, a flag of 3 matches because 3 & 1 = 1, but a flag of 2 does not.
                if ((WifiList[i].flag & 0x01) == 0x01)
                {
                    lblSSID.Text = WifiList[i].SSID;
                    m_Connectwifi = WifiList[i];
                    break;
                }
            }
        }
        /// <summary>
        /// This relies on Load having subtracted the height once, so that each check adds it and
        /// each uncheck removes it and the layout stays balanced.
        /// </summary>
        private void checkBoxSafety_CheckedChanged(object sender, EventArgs e)
        {
            plSafe.Visible = checkBoxSafety.Checked;
            if (checkBoxSafety.Checked)
            {
                this.Height = this.Height + plSafe.Height;
                plOther.Top = plOther.Top + plSafe.Height;
            }
            else
            {
                this.Height = this.Height - plSafe.Height;
                plOther.Top = plOther.Top - plSafe.Height;
            }
        }

        /// <summary>
        /// WinForms raises Click, which toggles Checked, before MouseUp, so Checked already holds
        /// the new state here. Unchecked means picking a network and confirming the connection.
        /// Checked means confirming a hotspot named after the device user name plus "_Host".
        /// Cancelling the hotspot reverts the box.
        /// </summary>
        private void checkBoxHotSpot_MouseUp(object sender, MouseEventArgs e)
        {
            if (!checkBoxHotSpot.Checked)
            {
                FrmWifiList frmWifiList = new FrmWifiList();
                if (frmWifiList.ShowDialog() == DialogResult.OK)
                {
                    FrmConnectWifi frm = new FrmConnectWifi(frmWifiList.m_SelWifi, true);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        m_Connectwifi = frmWifiList.m_SelWifi;
                        lblSSID.Text = m_Connectwifi.SSID;
                    }
                }
            }
            else
            {
                WIFISSID wifissid = new WIFISSID();
                wifissid.SSID = m_cDeviceData.m_strUserName + "_Host";
                wifissid.nType = 1;
                FrmConnectWifi frm = new FrmConnectWifi(wifissid, false);
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    checkBoxHotSpot.Checked = false;
                }
                else
                {
                    m_Connectwifi = wifissid;
                    lblSSID.Text = m_Connectwifi.SSID;
                }
            }

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Validation runs only with safety checked: first the name, then the password, then the
        /// match. A space-only entry counts as empty, because "  " becomes "". The first failure
        /// shows its message and sends nothing. Otherwise device_name and device_pwd keep the
        /// existing device values.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (checkBoxSafety.Checked)
            {
                if (tBoxDeviceName.Text.Replace(" ", "") == "")
                {
                    MessageBox.Show(_resources.GetString("String9"), Application.ProductName);
                    return;
                }
                if (tBoxPassword.Text.Replace(" ", "") == "")
                {
                    MessageBox.Show(_resources.GetString("String10"), Application.ProductName);
                    return;
                }
                if (tBoxPassword.Text != tBoxPassword2.Text)
                {
                    MessageBox.Show(_resources.GetString("String11"), Application.ProductName);
                    return;
                }
                m_cDeviceData.m_strUserName = tBoxDeviceName.Text;
                m_cDeviceData.m_strPassword = tBoxPassword.Text;
            }
            List<string> timingControl = new List<string>();
            for (int i = 0; i < listBoxTime.Items.Count; i++)
            {
                timingControl.Add(listBoxTime.Items[i].ToString());
            }
            // For example, items "08:00:00" and "20:30:00" give "08:00:00,20:30:00", and an empty
            // list gives "".
            string restart = string.Join(",", timingControl.ToArray());
            SystemAdvanceSettings systemAdvanceSettings = new SystemAdvanceSettings();
            systemAdvanceSettings.content.auto_start = checkBoxTimingRestart.Checked;
            systemAdvanceSettings.content.brightness = m_SystemPar.brightness;
            systemAdvanceSettings.content.over_login = m_SystemPar.over_login;
            systemAdvanceSettings.content.restart = restart;
            systemAdvanceSettings.content.save_path = m_SystemPar.save_path;
            if (checkBoxHotSpot.Checked)
                systemAdvanceSettings.content.is_wifi = 2;
            else
                systemAdvanceSettings.content.is_wifi = 1;
            systemAdvanceSettings.content.bg_color = m_SystemPar.bg_color;
            systemAdvanceSettings.content.ssid = m_Connectwifi.SSID;
            systemAdvanceSettings.content.pwd = m_Connectwifi.strPassword;
            systemAdvanceSettings.content.type = m_Connectwifi.nType;
            systemAdvanceSettings.content.device_name = m_cDeviceData.m_strUserName;
            systemAdvanceSettings.content.device_pwd = m_cDeviceData.m_strPassword;
            // Sends 1 when the safety section was used and 0 otherwise.
            if(checkBoxSafety.Checked)
                systemAdvanceSettings.content.safty = 1;
            else
                systemAdvanceSettings.content.safty = 0;

            CDeviceMethod cDeviceMethod = new CDeviceMethod();
            cDeviceMethod.SetSystemAdvancePar(m_cDeviceData, systemAdvanceSettings);
            this.DialogResult = DialogResult.OK;
        }

        private void btnAddTime_Click(object sender, EventArgs e)
        {
            // Only the time of day is stored, in 24-hour form. The same time can be added more
            // than once.
            listBoxTime.Items.Add(dateTimeAdd.Value.ToString("HH:mm:ss"));
        }

        private void btnClearTime_Click(object sender, EventArgs e)
        {
            listBoxTime.Items.Clear();
        }

        private void checkBoxTimingRestart_MouseUp(object sender, MouseEventArgs e)
        {
            if (!checkBoxTimingRestart.Checked)
            {
                dateTimeAdd.Enabled = false;
                btnAddTime.Enabled = false;
            }
            else
            {
                dateTimeAdd.Enabled = true;
                btnAddTime.Enabled = true;
            }
        }

        /// <summary>
        /// Sent right away. Closing with Exit does not undo it.
        /// </summary>
        private void cBoxVideoSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            CDeviceMethod cDeviceMethod = new CDeviceMethod();
            cDeviceMethod.SetVideoSource(m_cDeviceData, cBoxVideoSource.SelectedIndex);
        }

        private void cBoxScreenRotation_SelectionChangeCommitted(object sender, EventArgs e)
        {
            CDeviceMethod cDeviceMethod = new CDeviceMethod();
            cDeviceMethod.SetLedRotation(m_cDeviceData, cBoxScreenRotation.SelectedIndex);
        }

        /// <summary>
        /// The stored turnOnOff changes only when the device call returns true. The checkbox itself
        /// is not reverted on failure.
        /// </summary>
        private void checkBoxSingleTurnOnOff_MouseUp(object sender, MouseEventArgs e)
        {
            CDeviceMethod cDeviceMethod = new CDeviceMethod();
            if (cDeviceMethod.SetLedOnOff(m_cDeviceData, checkBoxSingleTurnOnOff.Checked))
            {
                m_SystemPar.turnOnOff = checkBoxSingleTurnOnOff.Checked;
            }
        }
    }
}
