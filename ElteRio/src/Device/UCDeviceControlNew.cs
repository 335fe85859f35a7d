/*
 * Shows tiles for one group's devices and, for the device picked from them, its display, volume,
 * clock and screen-test settings. Picking a tile stores the device and sends read requests. The
 * replies arrive later through UpdateSystemSetting, UpdateSystemVolume and UpdateClockPar, which
 * fill the controls. Each control event goes through Send or Restart, which do nothing while no
 * device is selected and build a fresh CDeviceMethod for each call. m_SystemPar caches the last
 * reported settings and is cleared on every device change, so the advanced dialog opens only after
 * this device's settings reply.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Data;
using ElteRio.GUI;
using Newtonsoft.Json.Linq;

namespace ElteRio.Device
{
    /// <summary>
    /// 设备设置：组中设备的磁贴，所选设备报告的设置，以及发送设备指令的控件
    /// </summary>
    public class UCDeviceControlNew : UserControl, I_WindowInterface
    {
        /// <summary>
        /// Raised after a restart or shut down, when the device list has to be searched again.
        /// </summary>
        public event EventHandler RefreshDevice;

        /// <summary>
        /// Groups on show. Tile and selection indices point into this list.
        /// </summary>
        private List<CGroupData> m_listGroupData = new List<CGroupData>();
        /// <summary>
        /// The selected device, or null when there is none. Every command and every reply handler
        /// checks it first.
        /// </summary>
        private CDeviceData m_cDeviceData = null;
        /// <summary>
        /// Settings the device last reported, kept in step with local edits. It is null until a
        /// reply arrives and again after each device change.
        /// </summary>
        private ReceiveSystemPar m_SystemPar = null;

        private readonly Panel m_plTiles;
        private readonly Label m_lblDevice;
        private readonly TrackBar m_tbrBrightness;
        /// <summary>
        /// Red, green and blue bars in that order, each 0 to 255.
        /// </summary>
        private readonly TrackBar[] m_tbrColor = new TrackBar[3];
        private readonly TrackBar m_tbrVolume;
        private readonly Panel m_plBackColor;
        private readonly ComboBox m_cboxClock;
        /// <summary>
        /// Clock x, y, width and height, each 0 to 4096, in the order SetDeviceClock sends them.
        /// </summary>
        private readonly NumericUpDown[] m_numClock = new NumericUpDown[4];
        private readonly ComboBox m_cboxTest;

        /// <summary>
        /// A 0-to-nMax slider with no ticks, fixed at 24 pixels high.
        /// </summary>
        private static TrackBar Bar(int nMax)
        {
            return new TrackBar { Maximum = nMax, TickStyle = TickStyle.None, AutoSize = false, Height = 24 };
        }

        /// <summary>
        /// A width of zero or less keeps the control's own width.
        /// </summary>
        private T Place<T>(T ctrl, int x, int y, int nWidth) where T : Control
        {
            ctrl.Location = new Point(x, y);
            if (nWidth > 0)
                ctrl.Width = nWidth;
            Controls.Add(ctrl);
            return ctrl;
        }

        /// <summary>
        /// One test on a row: its name, then its settings side by side; the start button goes at
        /// the row's end.
        /// </summary>
        private void TestRow(int nName, int nRow, params Control[] inputs)
        {
            // Rows start at y 260 and are 30 pixels apart, the same spacing Start uses, so a row
            // and its button line up.
            int y = 260 + nRow * 30;
            Controls.Add(new Label { Text = ShowBoxLanguage.GetString("String" + nName), Location = new Point(590, y + 3), Size = new Size(60, 20), ForeColor = Color.White });
            // The 165-pixel input area is split evenly by integer division, and each box is 5
            // pixels narrower than its slot. With three scan-line inputs each slot is 55 wide and
            // each box 50; with two inputs, 82 and 77.
            int nWidth = 165 / inputs.Length;
            for (int i = 0; i < inputs.Length; i++)
                Place(inputs[i], 650 + i * nWidth, y, nWidth - 5);
        }

        private Button Start(int nRow)
        {
            // The start button for test row nRow, at the y that TestRow gives that row.
            return FormLayout.Button(this, ShowBoxLanguage.GetString("String89"), 820, 260 + nRow * 30, 60);
        }

        public UCDeviceControlNew()
        {
            BackColor = Color.FromArgb(0, 92, 157);
            Size = new Size(890, 505);
            m_plTiles = new Panel { Location = new Point(10, 10), Size = new Size(720, 205), AutoScroll = true };
            Controls.Add(m_plTiles);
            m_lblDevice = new Label { Location = new Point(740, 10), Size = new Size(145, 20), ForeColor = Color.White };
            Controls.Add(m_lblDevice);
            FormLayout.Button(this, ShowBoxLanguage.GetString("String75"), 740, 40, 140).Click += delegate { ReadSystemSettingInfo(); };
            FormLayout.Button(this, ShowBoxLanguage.GetString("String76"), 740, 75, 140).Click += btnAdvance_Click;
            FormLayout.Button(this, ShowBoxLanguage.GetString("String77"), 740, 110, 140).Click += delegate
            {
                // Sends the current UTC time as milliseconds since 1970-01-01 along with the local
                // offset string.
                Send(m => m.SetDeviceTimeCorrection(m_cDeviceData, (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds, TimeZoneOffset()));
            };
            // Restart and shut down go through Restart, so listeners hear of them only when the
            // command succeeds.
            FormLayout.Button(this, ShowBoxLanguage.GetString("String78"), 740, 145, 140).Click += delegate { Restart(m => m.RestartDevice(m_cDeviceData)); };
            FormLayout.Button(this, ShowBoxLanguage.GetString("String79"), 740, 180, 140).Click += delegate { Restart(m => m.ShutDevice(m_cDeviceData)); };

            //显示：亮度、颜色、音量、背景色
            m_tbrBrightness = FormLayout.Row(this, ShowBoxLanguage.GetString("String80"), Bar(100), 10, 230, 90, 180);
            // Sends on MouseUp, so a drag sends one value when the mouse is released rather than
            // one per step.
            m_tbrBrightness.MouseUp += delegate
            {
                // FrmAdvanceSet sends the settings it is given back with its own: keep them in step.
                if (m_SystemPar != null)
                    m_SystemPar.brightness = m_tbrBrightness.Value;
                Send(m => m.SetDeviceBrightness(m_cDeviceData, m_tbrBrightness.Value));
            };
            m_tbrVolume = FormLayout.Row(this, ShowBoxLanguage.GetString("String57"), Bar(100), 10, 260, 90, 180);
            m_tbrVolume.MouseUp += delegate { Send(m => m.SetDeviceVolume(m_cDeviceData, m_tbrVolume.Value)); };
            string[] colors = { ShowBoxLanguage.GetString("String27"), ShowBoxLanguage.GetString("String28"), ShowBoxLanguage.GetString("String29") };
            for (int i = 0; i < 3; i++)
            {
                m_tbrColor[i] = FormLayout.Row(this, colors[i], Bar(255), 10, 290 + i * 30, 90, 180);
                // Each of the three bars sends the full red, green, blue triple, whichever bar was
                // moved.
                m_tbrColor[i].MouseUp += delegate { Send(m => m.SetDeviceColor(m_cDeviceData, m_tbrColor[0].Value, m_tbrColor[1].Value, m_tbrColor[2].Value)); };
            }
            m_plBackColor = FormLayout.Row(this, ShowBoxLanguage.GetString("String81"), new Panel { Height = 24, BorderStyle = BorderStyle.FixedSingle }, 10, 380, 90, 40);
            FormLayout.Button(this, "...", 145, 380, 40).Click += btnBackColor_Click;

            //时钟
            m_cboxClock = FormLayout.Row(this, ShowBoxLanguage.GetString("String16"), FormLayout.List(12, 15), 300, 230, 90, 180);
            // Labels for the four clock boxes. X and Y are fixed, while width and height come from
            // the message table.
            string[] names = { "X", "Y", ShowBoxLanguage.GetString("String21"), ShowBoxLanguage.GetString("String22") };
            for (int i = 0; i < 4; i++)
                m_numClock[i] = FormLayout.Row(this, names[i], FormLayout.Number(4096), 300 + (i % 2) * 140, 260 + (i / 2) * 30, 60, 70);
            FormLayout.Button(this, ShowBoxLanguage.GetString("String82"), 390, 320, 180).Click += delegate
            {
                // The clock type is sent 1-based, so list index 0 is type 1. This matches
                // UpdateClockPar, which subtracts 1.
                Send(m => m.SetDeviceClock(m_cDeviceData, new List<int> { m_cboxClock.SelectedIndex + 1, (int)m_numClock[0].Value,
                    (int)m_numClock[1].Value, (int)m_numClock[2].Value, (int)m_numClock[3].Value }));
            };

            //屏幕测试：灰度、渐变、扫描线、查找位置；关闭、暂停所选测试；整合测试
            Controls.Add(new Label { Text = ShowBoxLanguage.GetString("String83"), Location = new Point(590, 230), AutoSize = true, ForeColor = Color.White });
            ComboBox cboxGrayColor = FormLayout.List(27, 39), cboxGradColor = FormLayout.List(27, 39);
            NumericUpDown numGray = FormLayout.Number(255), numGrad = FormLayout.Number(100);
            NumericUpDown[] numScan = { FormLayout.Number(10), FormLayout.Number(100), FormLayout.Number(1000) };
            NumericUpDown[] numLook = { FormLayout.Number(4096), FormLayout.Number(4096) };
            // Rows 0 to 3 are gray, gradient, scan line and find position, and the Start calls
            // below must use the same row numbers.
            TestRow(84, 0, cboxGrayColor, numGray);
            TestRow(85, 1, cboxGradColor, numGrad);
            TestRow(86, 2, numScan);
            TestRow(87, 3, numLook);
            // The colour is sent as the 0-based list index.
            Start(0).Click += delegate { Send(m => m.SetGrayTest(m_cDeviceData, cboxGrayColor.SelectedIndex, (int)numGray.Value)); };
            Start(1).Click += delegate { Send(m => m.SetGradTest(m_cDeviceData, cboxGradColor.SelectedIndex, (int)numGrad.Value)); };
            Start(2).Click += delegate { Send(m => m.SetScanLineTest(m_cDeviceData, (int)numScan[0].Value, (int)numScan[1].Value, (int)numScan[2].Value)); };
            Start(3).Click += delegate { Send(m => m.LookLedPosition(m_cDeviceData, (int)numLook[0].Value, (int)numLook[1].Value)); };
            // Lists the same four test names as the rows (messages 84 to 87).
            m_cboxTest = Place(FormLayout.List(84, 87), 590, 410, 130);
            // Close and pause send the chosen test 1-based: the gray test is 1 and find position
            // is 4.
            FormLayout.Button(this, ShowBoxLanguage.GetString("String90"), 725, 410, 75).Click += delegate { Send(m => m.CloseLedTest(m_cDeviceData, m_cboxTest.SelectedIndex + 1)); };
            FormLayout.Button(this, ShowBoxLanguage.GetString("String91"), 805, 410, 75).Click += delegate { Send(m => m.PauseLedTest(m_cDeviceData, m_cboxTest.SelectedIndex + 1)); };
            FormLayout.Button(this, ShowBoxLanguage.GetString("String88"), 590, 445, 290).Click += delegate { Send(m => m.SetIntegrationTest(m_cDeviceData)); };
        }

        /// <summary>
        /// 旧主窗体：所有组，显示第一组
        /// </summary>
        public void UpdateDevice(List<CGroupData> groupList)
        {
            // Keeps the caller's list itself, and tiles index into it.
            m_listGroupData = groupList;
            m_plTiles.Controls.Clear();
            // With no groups the tiles are only cleared, and the device selection stays as it was.
            if (groupList.Count > 0)
                SetSelectGroup(0);
        }

        /// <summary>
        /// 主窗体选中组：显示组中设备的磁贴，不选设备
        /// </summary>
        public void LoadGroup(CGroupData group)
        {
            // The single group becomes group 0, so tile indices refer to it.
            UpdateDevice(new List<CGroupData> { group });
        }

        /// <summary>
        /// 主窗体选中设备：读取在本面板显示时进行
        /// </summary>
        public void LoadDevice(CDeviceData device, bool select)
        {
            // When select is false, device may be null, as SetSelectGroup passes it.
            m_cDeviceData = select ? device : null;
            // Drops the cached settings, so the advanced dialog waits for this device's own reply.
            m_SystemPar = null;
            m_lblDevice.Text = select ? device.m_strUserName + "  " + device.m_strIp : "";
        }

        public void SetSelectGroup(int nGroup)
        {
            m_plTiles.Controls.Clear();
            // Each tile gets its device index, the group index and this control as its
            // I_WindowInterface host.
            for (int i = 0; i < m_listGroupData[nGroup].m_listDevice.Count; i++)
                m_plTiles.Controls.Add(new UCDevice1(i, nGroup, m_listGroupData[nGroup].m_listDevice[i], this));
            // Showing a group drops any earlier device selection.
            LoadDevice(null, false);
        }

        /// <summary>
        /// 点击磁贴：选中设备并读取其设置
        /// </summary>
        public void SetSelectDevice(int nGroup, int nDevice)
        {
            LoadDevice(m_listGroupData[nGroup].m_listDevice[nDevice], true);
            // Reading right after selection fills the controls once the replies come back.
            ReadSystemSettingInfo();
        }

        /// <summary>
        /// Asks the selected device for its settings, volume and clock; they arrive through the
        /// Update methods.
        /// </summary>
        public void ReadSystemSettingInfo()
        {
            if (m_cDeviceData == null)
                return;
            // The three requests go out one after another on a single CDeviceMethod.
            CDeviceMethod method = new CDeviceMethod();
            method.GetDeviceSetPar(m_cDeviceData);
            method.GetSystemVolume(m_cDeviceData);
            method.GetDeviceClock(m_cDeviceData);
        }

        /// <summary>
        /// The reply 85/1 as the device sent it; its content holds the settings.
        /// </summary>
        public void UpdateSystemSetting(string strJson)
        {
            // Replies that arrive while no device is selected are dropped.
            if (m_cDeviceData == null)
                return;
            // The settings are the reply's content object. Malformed JSON or a missing content key
            // makes this line throw.
            m_SystemPar = JObject.Parse(strJson)["content"].ToObject<ReceiveSystemPar>();
            // Setting TrackBar.Value outside its range throws, so brightness must be 0 to 100 and
            // each colour 0 to 255.
            m_tbrBrightness.Value = m_SystemPar.brightness;
            m_tbrColor[0].Value = m_SystemPar.red_temp;
            m_tbrColor[1].Value = m_SystemPar.green_temp;
            m_tbrColor[2].Value = m_SystemPar.blue_temp;
            // The device value holds only red, green and blue, so alpha is forced to 255. For
            // example, 0xFF0000 becomes opaque red instead of transparent.
            m_plBackColor.BackColor = Color.FromArgb(255, Color.FromArgb(m_SystemPar.bg_color));
        }

        public void UpdateSystemVolume(ReceiveSystemVolume volume)
        {
            if (m_cDeviceData == null)
                return;
            // Sets the maximum before the value, so a current volume above the old maximum still
            // fits.
            m_tbrVolume.Maximum = volume.content.max;
            m_tbrVolume.Value = volume.content.cur;
        }

        /// <summary>
        /// The clock as the device keeps it: type (1 to 4), x, y, width, height.
        /// </summary>
        public void UpdateClockPar(List<int> arr)
        {
            // A missing or short array is ignored.
            if (m_cDeviceData == null || arr == null || arr.Count < 5)
                return;
            // Types 1 to 4 map to list indices 0 to 3. A type outside that range throws here, and
            // so does a number above 4096 on the next lines.
            m_cboxClock.SelectedIndex = arr[0] - 1;
            for (int i = 0; i < 4; i++)
                m_numClock[i].Value = arr[i + 1];
        }

        private void Send(Func<CDeviceMethod, bool> command)
        {
            // The command's bool result is not used here.
            if (m_cDeviceData != null)
                command(new CDeviceMethod());
        }

        private void Restart(Func<CDeviceMethod, bool> command)
        {
            // RefreshDevice fires only when the command returns true and there is a subscriber.
            if (m_cDeviceData != null && command(new CDeviceMethod()) && RefreshDevice != null)
                RefreshDevice(this, EventArgs.Empty);
        }

        private static string TimeZoneOffset()
        {
            // Uses the offset for the current moment, so daylight saving is included.
            TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            // The hh format carries no sign, so the sign is added separately. An offset of 5 h 30
            // min gives GMT+05:30, and minus 3 h gives GMT-03:00.
            return "GMT" + (offset < TimeSpan.Zero ? "-" : "+") + offset.ToString(@"hh\:mm");
        }

        private void btnBackColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog { Color = m_plBackColor.BackColor };
            // The check short-circuits, so with no device the dialog is never shown.
            if (m_cDeviceData == null || dlg.ShowDialog() != DialogResult.OK)
                return;
            m_plBackColor.BackColor = dlg.Color;
            // Drops alpha and keeps 0xRRGGBB, the form the device reports in bg_color. Opaque red,
            // 0xFFFF0000, becomes 0xFF0000.
            int nColor = dlg.Color.ToArgb() & 0xFFFFFF;
            if (m_SystemPar != null)
                m_SystemPar.bg_color = nColor;
            Send(m => m.SetDeviceBackColor(m_cDeviceData, nColor));
        }

        private void btnAdvance_Click(object sender, EventArgs e)
        {
            // The dialog starts from the settings the device reported, so they are read first.
            if (m_cDeviceData == null || m_SystemPar == null)
                return;
            // The dialog gets the cached settings object itself, which the brightness and colour
            // handlers keep updated.
            FrmAdvanceSet frm = new FrmAdvanceSet(m_cDeviceData, m_SystemPar);
            frm.ShowDialog();
        }
    }
}
