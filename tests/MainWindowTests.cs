/*
 * Runs the main window's tools against the shared App fixture. xUnit builds one App for the whole
 * class, so every test sees the same window, tree and players, and whatever an earlier test left
 * behind. A typical test selects Hall and shows a tool or tab through Show, takes the request the
 * switch sent with Hall.Next, answers with Reply, and checks the controls once WaitFor sees the
 * reply applied. The Load helpers first empty the list they fill, so their waits cannot be met by
 * earlier data. Controls are read and clicked only through Run on the shared UI thread, and
 * anything that opens a modal dialog is started with Post or Open.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ElteRio.Data;
using ElteRio.Device;
using ElteRio.Media;
using ElteRio.Video;
using ElteRio.Video.AddScheme;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ElteRio.Tests
{
    /// <summary>
    /// The jobs of the main window and its panels, run as a user would against the players Hall
    /// and Gate; Hall answers with the replies a player sends.
    /// </summary>
    public class MainWindowTests : IClassFixture<App>
    {
        private readonly App m_app;
        private readonly TestPlayer m_hall;
        private readonly UCVideoControlNew m_video;

        public MainWindowTests(App app)
        {
            m_app = app;
            m_hall = app.Hall;
            // The video tool's control, found by its private field; it holds the play, window set,
            // text and scheme panels these tests reach into.
            m_video = App.Get<UCVideoControlNew>(app.Form, "m_ucVideoControl");
        }

        private void Click(object obj, string strHandler)
        {
            // Handlers must run on the UI thread, so the reflective call goes through Run.
            m_app.Run(() => App.Click(obj, strHandler));
        }

        private IEnumerable<string> Rows(string strPanel)
        {
            // Each row's first child carries its text; Show relies on rows coming in panel order
            // to use an index as a device index.
            return m_app.Run(() => App.Get<Panel>(m_app.Form, strPanel).Controls.Cast<Control>().Select(c => c.Controls[0].Text.Trim()).ToList());
        }

        /// <summary>
        /// Selects Hall in the tree and shows the tool, and in the video tool the tab. A tool or
        /// tab reads the device's data when it is switched to, so another one is shown first.
        /// </summary>
        private void Show(string strTool, string strTab = null)
        {
            // With no group selected (-1), group 0 is selected before a device in it is.
            if (m_app.Run(() => App.Get<int>(m_app.Form, "m_nSelectGroup")) == -1)
                m_app.Run(() => m_app.Form.SetSelectGroup(0));
            // Hall's position among the rows is looked up, since the players are found in no fixed
            // order.
            int nHall = Rows("plDevice").ToList().FindIndex(r => r.StartsWith("Hall"));
            m_app.Run(() => m_app.Form.SetSelectDevice(0, nHall));
            // Shows another tool first, Media when the target is Video and Video otherwise, so the
            // last click is a real switch.
            Click(m_app.Form, "pb" + (strTool == "Video" ? "Media" : "Video") + "Control_MouseUp");
            if (strTab != null)
            {
                // For a tab, the video tool is shown and then a tab other than the target: window
                // set for the play control, and play control for every other tab.
                Click(m_app.Form, "pbVideoControl_MouseUp");
                Click(m_video, strTab == "pbPlayControl_MouseUp" ? "pbWindowSet_MouseUp" : "pbPlayControl_MouseUp");
            }
            // Discards what Hall received during these switches, so the next Next sees only the
            // target's request.
            m_hall.Drop();
            // The final click is the target tab's handler on the video control, or the tool's
            // button handler on the form.
            Click(strTab == null ? (object)m_app.Form : m_video, strTab ?? "pb" + strTool + "Control_MouseUp");
        }

        [Fact]
        public void StartListsThePlayersFoundNamedFromTheirHeartbeatAndBeatsThem()
        {
            // Sorted because the players are found in no fixed order; each row's text is the name,
            // a line break and the address.
            Assert.Equal(new[] { "Gate\r\n    127.0.0.22", "Hall\r\n    127.0.0.21" }, Rows("plDevice").OrderBy(t => t));
            byte[] packet;
            // Skips datagrams until a heartbeat, the one with 2 in byte 5, arrives; each wait may
            // take up to 10 s.
            do
                Assert.True(m_hall.Datagrams.TryTake(out packet, 10000));
            while (packet[5] != 2);
        }

        /// <summary>
        /// The tree of the first main window's video or media panel, with three groups: it stacks
        /// the rows with the open group's devices between its row and the next.
        /// </summary>
        private void CheckPanelTree(I_WindowInterface tree, System.Action<List<CGroupData>> update)
        {
            // Group 0 stays empty, group 1 gets two devices and group 2 gets one.
            List<CGroupData> groups = Enumerable.Range(0, 3).Select(i => new CGroupData()).ToList();
            groups[1].m_listDevice.AddRange(new[] { new CDeviceData { m_strIp = "127.0.0.41" }, new CDeviceData { m_strIp = "127.0.0.42" } });
            groups[2].m_listDevice.Add(new CDeviceData { m_strIp = "127.0.0.43" });
            // Reads the top of each group row on the UI thread each time it is called.
            System.Func<int[]> tops = () => m_app.Run(() => App.Get<List<UCDeviceGroup>>(tree, "m_listUCGroup").Select(g => g.Top).ToArray());
            m_app.Run(() => update(groups));
            m_app.Run(() => tree.SetSelectGroup(1));
            // Opening group 1 puts its two device rows under it: with rows 59 apart, group 2 moves
            // from 118 to 59 + 59 + 2 × 59 = 236.
            Assert.Equal(new[] { 0, 59, 236 }, tops());
            m_app.Run(() => tree.SetSelectGroup(1));
            // Selecting group 1 again closes it, and group 2 returns to 2 × 59 = 118.
            Assert.Equal(new[] { 0, 59, 118 }, tops());
            // the first device of another group is chosen as well
            m_app.Run(() => tree.SetSelectGroup(1));
            m_app.Run(() => tree.SetSelectDevice(1, 0));
            m_app.Run(() => tree.SetSelectGroup(2));
            m_app.Run(() => tree.SetSelectDevice(2, 0));
            // The first entry of the device control list must have the colour 102, 102, 102 once
            // both devices are chosen.
            Assert.Equal(System.Drawing.Color.FromArgb(102, 102, 102), m_app.Run(() => App.Get<List<UCDevice>>(tree, "m_listUCDevice")[0].BackColor));
            // a tree filled again with fewer groups
            m_app.Run(() => update(groups.Take(1).ToList()));
            // These trees were made only for this check, so each is disposed on the UI thread.
            m_app.Run(() => ((Control)tree).Dispose());
        }

        [Fact]
        public void TheFirstWindowsPanelTreesOpenGroupsBetweenTheRowsAndChooseDevicesInThem()
        {
            // Both first-window panels are built on the UI thread and go through the same check
            // with their own UpdateDevice.
            UCVideoControl video = m_app.Run(() => new UCVideoControl());
            CheckPanelTree(video, video.UpdateDevice);
            UCMediaControl media = m_app.Run(() => new UCMediaControl());
            CheckPanelTree(media, media.UpdateDevice);
        }

        private UCPlayControl m_play
        {
            // Read through the field on every use, so it is the play control the video tool holds
            // now.
            get { return App.Get<UCPlayControl>(m_video, "m_ucPlayControl"); }
        }

        private CheckedListBox LoadPlayList()
        {
            CheckedListBox list = App.Get<CheckedListBox>(m_play, "lBoxPlaylist");
            // Emptied first so the wait for two items below is met only by Hall's reply.
            m_app.Run(() => m_play.ClearPlayList());
            Show("Video", "pbPlayControl_MouseUp");
            // 0x56 is 86, the cmd_code of the reply; the request names window 1.
            Assert.Equal(1, (int)m_hall.Next(0x56, 1)["content"]["win_id"]);
            // Volume 30, position 1 and two items, the second unticked; the tests that load this
            // list check against these values.
            m_hall.Reply("{cmd_code:86,opr_code:1,content:{win_id:1,vol:30,pos:1,arr:[{id:0,path:'/m/a.mp4',selected:1},{id:1,path:'/m/b.png',selected:0}]}}");
            m_app.WaitFor(() => list.Items.Count == 2);
            return list;
        }

        [Fact]
        public void SelectingAPlayerLoadsItsPlayListAndThePositionFollowsThePlayer()
        {
            CheckedListBox list = LoadPlayList();
            // Items show the file name without its path.
            Assert.Equal(new object[] { "a.mp4", "b.png" }, m_app.Run(() => list.Items.Cast<object>().ToArray()));
            Assert.False(m_app.Run(() => list.GetItemChecked(1)));
            Assert.Equal(30, m_app.Run(() => App.Get<TrackBar>(m_play, "tbrVoice").Value));
            // The reply's pos 1 selects the second item.
            Assert.Equal(1, m_app.Run(() => list.SelectedIndex));
            // the play list of the other window leaves the one shown as it is
            m_hall.Reply("{cmd_code:86,opr_code:1,content:{win_id:2,vol:50,pos:0,arr:[{id:0,path:'/m/c.mp3',selected:1}]}}");
            // cmd_code 81 (0x51) with pos 0 moves the selection for window 1 to the first item.
            m_hall.Reply("{cmd_code:81,opr_code:1,content:{win_id:1,pos:0}}");
            m_app.WaitFor(() => list.SelectedIndex == 0);
            Assert.Equal(new object[] { "a.mp4", "b.png" }, m_app.Run(() => list.Items.Cast<object>().ToArray()));
        }

        [Fact]
        public void PlayButtonsVolumeModeTicksAndClicksSendTheirCommands()
        {
            CheckedListBox list = LoadPlayList();
            Click(m_play, "btnNext_Click");
            // Each button's code travels in content.control under 0x51 / 1: next 4, stop 3 and
            // play 0.
            Assert.Equal(4, (int)m_hall.Next(0x51, 1)["content"]["control"]);
            Click(m_play, "btnStop_Click");
            Assert.Equal(3, (int)m_hall.Next(0x51, 1)["content"]["control"]);
            Click(m_play, "btnPlay_Click");
            Assert.Equal(0, (int)m_hall.Next(0x51, 1)["content"]["control"]);
            Click(m_play, "btnPlayOrder_Click");
            Assert.Equal(1, (int)m_hall.Next(0x51, 4)["content"]["mode"]);
            m_app.Run(() => App.Get<TrackBar>(m_play, "tbrVoice").Value = 70);
            // Setting Value in code raises no mouse event, so the MouseUp handler is called to
            // send the volume.
            Click(m_play, "tbrVoice_MouseUp");
            Assert.Equal(70, (int)m_hall.Next(0x51, 3)["content"]["vol"]);
            m_app.Run(() => list.SelectedIndex = 1);
            // The list's MouseUp handler sends the selected index, 1.
            Click(m_play, "lBoxPlaylist_MouseUp");
            Assert.Equal(1, (int)m_hall.Next(0x51, 2)["content"]["index"]);
            // Unticking in code is enough here; item 0 goes out with selected 0.
            m_app.Run(() => list.SetItemChecked(0, false));
            Assert.True(JToken.DeepEquals(JObject.Parse("{win_id:1,index:0,selected:0}"), m_hall.Next(0x56, 8)["content"]));
        }

        [Fact]
        public void AddingFromThePlayersMediaPutsTheTickedFilesInThePlayList()
        {
            LoadPlayList();
            Click(m_play, "btnAdd_Click");
            // The add button first asks Hall for its media list with 0x56 / 4.
            m_hall.Next(0x56, 4);
            m_hall.Reply("{cmd_code:86,opr_code:4,content:{arr:[{path:'/m/a.mp4'},{path:'/m/c.mp4'}]}}");
            FrmDeviceMedia dlg = m_app.Dialog<FrmDeviceMedia>();
            m_app.Run(() =>
            {
                // Ticks the second entry, /m/c.mp4, and accepts the dialog.
                App.Get<CheckedListBox>(dlg, "m_lBoxMedia").SetItemChecked(1, true);
                ((Button)dlg.AcceptButton).PerformClick();
            });
            // Only the ticked file is added, with times 1.
            Assert.True(JToken.DeepEquals(JObject.Parse("{win_id:1,times:[1],path:['/m/c.mp4']}"), m_hall.Next(0x56, 6)["content"]));
            // The play list is then read again.
            m_hall.Next(0x56, 1);
        }

        [Fact]
        public void DeletingAPlayListItemAsksWhetherTheFileGoesToo()
        {
            CheckedListBox list = LoadPlayList();
            m_app.Run(() => list.SelectedIndex = 0);
            // The dialog is modal, so Open posts the click and returns the dialog once it shows.
            FrmDeletePlayList dlg = m_app.Open<FrmDeletePlayList>(() => App.Click(m_play, "btnDelete_Click"));
            m_app.Run(() =>
            {
                // The dialog's single check box asks whether the file goes too; ticked, it sends
                // delete_file true.
                dlg.Controls.OfType<CheckBox>().Single().Checked = true;
                ((Button)dlg.AcceptButton).PerformClick();
            });
            Assert.True(JToken.DeepEquals(JObject.Parse("{win_id:1,delete_file:true,index:[0]}"), m_hall.Next(0x56, 7)["content"]));
            // The deleted item leaves the list, so two items become one.
            m_app.WaitFor(() => list.Items.Count == 1);
        }

        [Fact]
        public void ClearingThePlayListAsksFirst()
        {
            CheckedListBox list = LoadPlayList();
            // Posted, since the confirmation box is modal and would block Run.
            UiThread.Post(() => App.Click(m_play, "btnClear_Click"));
            Form box = m_app.Dialog<Form>(f => f.GetType().Name == "MessageBoxForm");
            // OK confirms the clear, and the clear command for window 1 follows.
            m_app.Run(() => box.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick());
            Assert.Equal(1, (int)m_hall.Next(0x56, 5)["content"]["win_id"]);
            m_app.WaitFor(() => list.Items.Count == 0);
        }

        [Fact]
        public void WindowSetShowsTheWindowParametersThePlayerSends()
        {
            Show("Video", "pbWindowSet_MouseUp");
            // 0x52 is 82, the cmd_code of the window set reply.
            Assert.Equal(1, (int)m_hall.Next(0x52, 1)["content"]["win_id"]);
            m_hall.Reply("{cmd_code:82,opr_code:1,content:{win_id:1,x:10,y:20,width:960,height:540,play_mode:2,switch_mode:1,switch_time:5,vol:40}}");
            TextBox info = App.Get<TextBox>(App.Get<UCWindowSet>(m_video, "m_ucWindowSet"), "m_tboxInfo");
            // Checked piece by piece, so the wait ends only once all three parts of the reply are
            // shown.
            m_app.WaitFor(() => info.Text.Contains("10, 20") && info.Text.Contains("960 x 540") && info.Text.Contains("In order"));
        }

        [Fact]
        public void TextsShowTheRollTextAndTheMultiTexts()
        {
            Show("Video", "pbPlayText_MouseUp");
            // The roll text tab asks with 0x54 / 1, and the reply text is shown as it is.
            m_hall.Next(0x54, 1);
            m_hall.Reply("{cmd_code:84,opr_code:1,content:{text:'Welcome'}}");
            TextBox roll = App.Get<TextBox>(App.Get<UCPlayText>(m_video, "m_ucPlayText"), "m_tboxInfo");
            m_app.WaitFor(() => roll.Text == "Welcome");
            // Switching to the multi-text tab sends 0x54 / 2.
            Click(m_video, "pbPlayTextNew_MouseUp");
            m_hall.Next(0x54, 2);
            m_hall.Reply("{cmd_code:84,opr_code:2,content:{program:[{id:1,text:'Open 9-18'},{id:2,text:'Sale'}]}}");
            TextBox muti = App.Get<TextBox>(App.Get<UCPlayTextNew>(m_video, "m_ucPlayTextNew"), "m_tboxInfo");
            // Each program shows as its id, a dot and its text, with the lines joined by CR LF.
            m_app.WaitFor(() => muti.Text == "1. Open 9-18\r\n2. Sale");
        }

        private UCTimingScheme LoadSchemes()
        {
            // Emptied first so the wait for one scheme below is met only by Hall's reply.
            m_app.Run(() => App.Get<ListBox>(App.Get<UCTimingScheme>(m_video, "m_ucTimingScheme"), "lBoxScheme").Items.Clear());
            Show("Video", "pbTimingScheme_MouseUp");
            m_hall.Next(0x56, 2);
            // One scheme, pro_id 1 named Morning, whose coded fields the details text shows as
            // words.
            m_hall.Reply("{cmd_code:86,opr_code:2,content:{arr:[{win_id:1,pro_id:1,pro_name:'Morning',clock_type:1,is_exec:1,move_speed:3,word_color:2,word_ori:4,word_size:24,pos_x:5,move_word:'Hello',timer_date:'08:00:00'}]}}");
            UCTimingScheme scheme = App.Get<UCTimingScheme>(m_video, "m_ucTimingScheme");
            m_app.WaitFor(() => App.Get<ListBox>(scheme, "lBoxScheme").Items.Count == 1);
            return scheme;
        }

        [Fact]
        public void SelectingATimingSchemeShowsItsDetailsAndPlayList()
        {
            UCTimingScheme scheme = LoadSchemes();
            m_app.Run(() => App.Get<ListBox>(scheme, "lBoxScheme").SelectedIndex = 0);
            // Selecting a scheme asks for its play list by pro_id.
            Assert.Equal(1, (int)m_hall.Next(0x56, 3)["content"]["pro_id"]);
            m_hall.Reply("{cmd_code:86,opr_code:3,content:{win_id:1,pro_id:1,arr:['/m/a.mp4']}}");
            m_app.WaitFor(() => App.Get<ListBox>(scheme, "listBoxPlay").Items.Count == 1);
            string strInfo = m_app.Run(() => App.Get<TextBox>(scheme, "tboxSchemeInfo").Text);
            // The moving text, two coded fields shown as words, and the timer all appear in the
            // details.
            Assert.Contains("Hello", strInfo);
            Assert.Contains("Blue", strInfo);
            Assert.Contains("Still", strInfo);
            Assert.Contains("08:00:00", strInfo);
        }

        [Fact]
        public void TheWizardRefusesAnEmptyNameThenAddsTheSchemeWithItsPlayList()
        {
            UCTimingScheme scheme = LoadSchemes();
            FrmAddScheme wizard = m_app.Open<FrmAddScheme>(() => App.Click(scheme, "btnAdd_Click"));
            UCStep1 step1 = App.Get<UCStep1>(wizard, "m_ucStep1");
            m_app.Run(() => App.Get<TextBox>(step1, "m_tboxName").Text = " ");
            // Posted, as the refusal is a modal message box that would block Run.
            UiThread.Post(() => App.Click(wizard, "btnNext_Click"));
            // A name made only of a space is refused.
            Assert.Equal("Please enter the scheme name.", m_app.CloseMessageBox());
            // The wizard stays on step 1 after the refusal.
            Assert.Equal(1, m_app.Run(() => App.Get<int>(wizard, "m_nStep")));
            m_app.Run(() => App.Get<TextBox>(step1, "m_tboxName").Text = "Night");
            Click(wizard, "btnNext_Click");
            // Two Next clicks reach step 3, the play list step.
            Click(wizard, "btnNext_Click");
            UCStep3 step3 = App.Get<UCStep3>(wizard, "m_ucStep3");
            // Step 3's first button asks Hall for its media with 0x56 / 4.
            m_app.Run(() => step3.Controls.OfType<Button>().First().PerformClick());
            m_hall.Next(0x56, 4);
            m_hall.Reply("{cmd_code:86,opr_code:4,content:{arr:[{path:'/m/a.mp4'},{path:'/m/c.mp4'}]}}");
            FrmDeviceMedia media = m_app.Dialog<FrmDeviceMedia>();
            m_app.Run(() =>
            {
                App.Get<CheckedListBox>(media, "m_lBoxMedia").SetItemChecked(1, true);
                ((Button)media.AcceptButton).PerformClick();
            });
            m_app.WaitFor(() => App.Get<ListBox>(step3, "m_lBoxPlay").Items.Count == 1);
            Click(wizard, "btnNext_Click");
            JObject set = (JObject)m_hall.Next(0x56, 9)["content"];
            Assert.Equal("Night", (string)set["pro_name"]);
            // The one loaded scheme has pro_id 1, so the new one gets 2.
            Assert.Equal(2, (int)set["pro_id"]);
            Assert.Equal("/m/c.mp4", (string)set["arr"].Single());
            // After the set, the scheme list is read again.
            m_hall.Next(0x56, 2);
        }

        [Fact]
        public void EditingASchemeKeepsItsNumberAndDeletingSendsIt()
        {
            UCTimingScheme scheme = LoadSchemes();
            m_app.Run(() => App.Get<ListBox>(scheme, "lBoxScheme").SelectedIndex = 0);
            // Discards the play list request the selection sent, so the edit's own 0x56 / 3 is the
            // next one.
            m_hall.Drop();
            Click(scheme, "btnEdit_Click");
            m_hall.Next(0x56, 3);
            m_hall.Reply("{cmd_code:86,opr_code:3,content:{win_id:1,pro_id:1,arr:['/m/a.mp4']}}");
            FrmAddScheme wizard = m_app.Dialog<FrmAddScheme>();
            Assert.Equal("Morning", m_app.Run(() => App.Get<TextBox>(App.Get<UCStep1>(wizard, "m_ucStep1"), "m_tboxName").Text));
            for (int i = 0; i < 3; i++)
                Click(wizard, "btnNext_Click");
            JObject set = (JObject)m_hall.Next(0x56, 9)["content"];
            // An edit keeps the scheme's pro_id 1 and its play list.
            Assert.Equal(1, (int)set["pro_id"]);
            Assert.Equal("/m/a.mp4", (string)set["arr"].Single());
            // This reply refills the list with two schemes, Morning and Night.
            m_hall.Reply("{cmd_code:86,opr_code:2,content:{arr:[{win_id:1,pro_id:1,pro_name:'Morning',move_word:'Hello'},{win_id:1,pro_id:2,pro_name:'Night',move_word:'Bye'}]}}");
            ListBox list = App.Get<ListBox>(scheme, "lBoxScheme");
            m_app.WaitFor(() => list.Items.Count == 2);
            m_app.Run(() => list.SelectedIndex = 0);
            Click(scheme, "btnDelete_Click");
            // pro_id goes out as an array of strings; deleting the first scheme sends "1".
            Assert.Equal("1", (string)m_hall.Next(0x56, 10)["content"]["pro_id"].Single());
            // the scheme left is the one shown, and it can be deleted too
            m_app.Run(() =>
            {
                // Clearing first turns setting index 0 into a change, so the details are shown
                // again for the scheme that is now first.
                list.SelectedIndex = -1;
                list.SelectedIndex = 0;
            });
            Assert.Contains("Bye", m_app.Run(() => App.Get<TextBox>(scheme, "tboxSchemeInfo").Text));
            Click(scheme, "btnDelete_Click");
            Assert.Equal("1", (string)m_hall.Next(0x56, 10)["content"]["pro_id"].Single());
        }

        private UCMediaControl LoadMedia()
        {
            UCMediaControl media = App.Get<UCMediaControl>(m_app.Form, "m_ucMediaControl");
            // An empty list clears the device files, so the wait below is met only by Hall's
            // reply.
            m_app.Run(() => media.UpdateAllMedia(new List<string>()));
            Show("Media");
            m_hall.Next(0x56, 4);
            m_hall.Reply("{cmd_code:86,opr_code:4,content:{arr:[{path:'/m/a.mp4'},{path:'/m/b.png'}]}}");
            m_app.WaitFor(() => App.Get<List<UCFile>>(media, "m_listDeviceUCFile").Count == 2);
            return media;
        }

        [Fact]
        public void TheMediaListShowsAndRefreshReadsItAgain()
        {
            UCMediaControl media = LoadMedia();
            // Each file keeps its full path as the player sent it.
            Assert.Equal(new[] { "/m/a.mp4", "/m/b.png" }, m_app.Run(() => App.Get<List<UCFile>>(media, "m_listDeviceUCFile").Select(f => f.m_strFileName).ToArray()));
            Click(media, "pbrRefresh_MouseUp");
            // Refresh asks for the media list again.
            m_hall.Next(0x56, 4);
        }

        [Fact]
        public void TickedDeviceFilesAreDeletedFromThePlayerAndTickAllTicksEveryRow()
        {
            UCMediaControl media = LoadMedia();
            List<UCFile> files = App.Get<List<UCFile>>(media, "m_listDeviceUCFile");
            m_app.Run(() => files[1].SetCheckBox(true));
            Click(media, "pbDelete_MouseUp");
            // Only the ticked file, /m/b.png, goes out under 0x56 / 11.
            Assert.Equal("/m/b.png", (string)m_hall.Next(0x56, 11)["content"]["path"].Single());
            // The deleted file's row leaves the list.
            m_app.WaitFor(() => files.Count == 1);
            m_app.Run(() => App.Get<CheckBox>(media, "checkAllDevice").Checked = true);
            // Setting Checked in code does not run a MouseUp handler, so the handler is called to
            // tick every row.
            Click(media, "checkAllDevice_MouseUp");
            Assert.True(m_app.Run(() => files.All(f => f.m_bCheck)));
        }

        /// <summary>
        /// A file picked to upload, as the add button puts it in the local list.
        /// </summary>
        private UCFile PickFile(UCMediaControl media, string strFile, int nLength)
        {
            // Byte i of the file is i mod 256, as the cast wraps past 255.
            File.WriteAllBytes(strFile, Enumerable.Range(0, nLength).Select(i => (byte)i).ToArray());
            return m_app.Run(() =>
            {
                List<UCFile> local = App.Get<List<UCFile>>(media, "m_listLocalUCFile");
                // Its index is the local list's count before it is added, 0 for the first file
                // picked.
                UCFile file = new UCFile(strFile, 3, true, media, local.Count);
                local.Add(file);
                App.Get<Panel>(media, "plLocalFile").Controls.Add(file);
                // Ticked, since the upload sends only ticked local files.
                file.SetCheckBox(true);
                return file;
            });
        }

        private JObject Uploaded(out byte[] data)
        {
            byte[] upload;
            // Waits up to 15 s for the next upload Hall took in.
            Assert.True(m_hall.Uploads.TryTake(out upload, 15000));
            // The JSON header ends at the first newline, and the file's bytes follow it.
            int nEnd = System.Array.IndexOf(upload, (byte)'\n');
            data = upload.Skip(nEnd + 1).ToArray();
            return (JObject)JObject.Parse(Encoding.UTF8.GetString(upload, 0, nEnd))["content"];
        }

        [Fact]
        public void UploadSendsTheTickedLocalFilesThenReadsTheMediaAgain()
        {
            UCMediaControl media = LoadMedia();
            UCFile file = PickFile(media, Path.Combine(Path.GetTempPath(), "promo.mp4"), 150000);
            Click(media, "pbSynchro_MouseUp");
            // a click while the upload runs leaves it as it is
            m_app.Run(() => file.SetCheckBox(false));
            Click(media, "pbSynchro_MouseUp");
            byte[] data;
            JObject head = Uploaded(out data);
            Assert.Equal("promo.mp4", (string)head["name"]);
            // All 150000 bytes arrive in the one upload.
            Assert.Equal(150000, data.Length);
            // After the upload the player's media are read again, and the sent file leaves the
            // local list.
            m_hall.Next(0x56, 4);
            m_app.WaitFor(() => App.Get<List<UCFile>>(media, "m_listLocalUCFile").Count == 0);
        }

        [Fact]
        public void AnInterruptedUploadResumesFromItsBreakPointAndLeavingThePlayerDropsIt()
        {
            UCMediaControl media = LoadMedia();
            UCFile file = PickFile(media, Path.Combine(Path.GetTempPath(), "clip.mp4"), 250000);
            // the header and one page had gone when the upload broke off
            m_app.Run(() => file.SetProgressPos(2));
            Click(media, "pbSynchro_MouseUp");
            byte[] data;
            // Break point 2 starts the upload one page in, at offset 102400, so 250000 − 102400 =
            // 147600 bytes follow.
            Assert.Equal(102400, (long)Uploaded(out data)["offset"]);
            Assert.Equal(250000 - 102400, data.Length);
            m_app.WaitFor(() => App.Get<List<UCFile>>(media, "m_listLocalUCFile").Count == 0);

            file = PickFile(media, Path.Combine(Path.GetTempPath(), "clip.mp4"), 250000);
            m_app.Run(() => file.SetProgressPos(2));
            int nGate = Rows("plDevice").ToList().FindIndex(r => r.StartsWith("Gate"));
            // Moving to Gate with a picked file that has a break point makes Hall get 0x56 / 12
            // naming it, and the file's break page is reset to 0.
            m_app.Run(() => m_app.Form.SetSelectDevice(0, nGate));
            Assert.Equal("clip.mp4", (string)m_hall.Next(0x56, 12)["content"]["name"]);
            Assert.Equal(0, file.m_nBreakPage);
        }

        private UCDeviceControlNew LoadSettings()
        {
            UCDeviceControlNew device = App.Get<UCDeviceControlNew>(m_app.Form, "m_ucDeviceControl");
            // Zeroed first so the wait below for brightness 60 is met only by Hall's reply.
            m_app.Run(() => App.Get<TrackBar>(device, "m_tbrBrightness").Value = 0);
            Show("Device");
            // The settings tool asks with 0x55 / 2; the three replies bring the settings, the
            // volume range and the clock values.
            m_hall.Next(0x55, 2);
            m_hall.Reply("{cmd_code:85,opr_code:1,content:{brightness:60,auto_start:true,restart:'06:00:00',is_wifi:1,bg_color:255,turnOnOff:true,red_temp:10,green_temp:20,blue_temp:30,video_source:1,rotation:2}}");
            m_hall.Reply("{cmd_code:85,opr_code:3,content:{max:80,cur:25}}");
            m_hall.Reply("{cmd_code:85,opr_code:2,content:{arr:[3,10,20,200,80]}}");
            // All three replies must be applied: brightness from opr_code 1, volume from opr_code
            // 3 and the clock from opr_code 2.
            m_app.WaitFor(() => App.Get<TrackBar>(device, "m_tbrBrightness").Value == 60 && App.Get<TrackBar>(device, "m_tbrVolume").Value == 25
                && App.Get<ComboBox>(device, "m_cboxClock").SelectedIndex == 2);
            return device;
        }

        /// <summary>
        /// Drags the device panel's brightness bar to the value, and waits for the command.
        /// </summary>
        private void SetBrightness(UCDeviceControlNew device, int nValue)
        {
            TrackBar bright = App.Get<TrackBar>(device, "m_tbrBrightness");
            m_app.Run(() =>
            {
                bright.Value = nValue;
                // OnMouseUp raises the MouseUp event, so whatever handler the panel attached runs
                // as it would after a real drag.
                typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(bright, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            });
            Assert.Equal(nValue, (int)m_hall.Next(0x55, 10)["content"]["brightness"]);
        }

        [Fact]
        public void SelectingAPlayerShowsItsSettingsAndTheControlsSendTheValuesSet()
        {
            UCDeviceControlNew device = LoadSettings();
            // The volume bar's maximum is the max from the opr_code 3 reply.
            Assert.Equal(80, m_app.Run(() => App.Get<TrackBar>(device, "m_tbrVolume").Maximum));
            SetBrightness(device, 40);
            m_app.Run(() => device.Controls.OfType<Button>().First(b => b.Text == "Set clock").PerformClick());
            // Set clock sends back the clock values loaded from Hall, unchanged.
            Assert.Equal(new[] { 3, 10, 20, 200, 80 }, m_hall.Next(0x55, 4)["content"]["arr"].Values<int>());
            m_app.Run(() => device.Controls.OfType<Button>().First(b => b.Text == "Time from this PC").PerformClick());
            long lTime = (long)m_hall.Next(0x5A, 1)["content"]["time"];
            // The time goes out as Unix milliseconds, no more than a minute behind now.
            Assert.InRange(System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - lTime, 0, 60000);
            m_app.Run(() => device.Controls.OfType<Button>().First(b => b.Text == "Restart").PerformClick());
            m_hall.Next(0x55, 6);
        }

        [Fact]
        public void AdvancedSettingsStartFromThePlayersKeepThePanelsBrightnessAndRefuseSafetyWithoutADeviceName()
        {
            UCDeviceControlNew device = LoadSettings();
            // a brightness set in the panel goes out again with the advanced settings
            SetBrightness(device, 35);
            // Opened with Open, since the dialog is modal.
            FrmAdvanceSet dlg = m_app.Open<FrmAdvanceSet>(() => device.Controls.OfType<Button>().First(b => b.Text == "Advanced settings").PerformClick());
            Assert.Equal("Office", m_app.Run(() => App.Get<Label>(dlg, "lblSSID").Text));
            // The restart time in the dialog comes from the loaded settings.
            Assert.Equal(new object[] { "06:00:00" }, m_app.Run(() => App.Get<ListBox>(dlg, "listBoxTime").Items.Cast<object>().ToArray()));
            m_app.Run(() =>
            {
                App.Get<ComboBox>(dlg, "cBoxScreenRotation").SelectedIndex = 3;
                // SelectionChangeCommitted fires only on a user's choice, not when SelectedIndex
                // is set in code, so its handler is called.
                App.Click(dlg, "cBoxScreenRotation_SelectionChangeCommitted");
            });
            Assert.Equal(3, (int)m_hall.Next(0x55, 12)["content"]["rotation"]);
            m_app.Run(() => App.Get<CheckBox>(dlg, "checkBoxSafety").Checked = true);
            // Posted, as the refusal is a modal message box.
            UiThread.Post(() => App.Click(dlg, "btnOK_Click"));
            Assert.Equal("Please enter the device name.", m_app.CloseMessageBox());
            m_app.Run(() =>
            {
                App.Get<TextBox>(dlg, "tBoxDeviceName").Text = "Lobby";
                App.Get<TextBox>(dlg, "tBoxPassword").Text = "9";
                App.Get<TextBox>(dlg, "tBoxPassword2").Text = "9";
                App.Click(dlg, "btnOK_Click");
            });
            JObject set = (JObject)m_hall.Next(0x55, 1)["content"];
            Assert.Equal("Lobby", (string)set["device_name"]);
            // The safety flag goes out under the key safty.
            Assert.Equal(1, (int)set["safty"]);
            Assert.Equal("Office", (string)set["ssid"]);
            Assert.Equal("06:00:00", (string)set["restart"]);
            Assert.Equal(35, (int)set["brightness"]);
        }

        [Fact]
        public void RefreshRebuildsTheTreeFromThePlayersHeardSince()
        {
            // The heart timer's tick is run by hand first, and the refresh after it leaves no
            // group rows with text.
            Click(m_app.Form, "tmHeart_Tick");
            Click(m_app.Form, "btnRefresh_MouseUp");
            Assert.Empty(Rows("plGroup").Where(r => r != ""));
            // Waits up to 15 s until both players are heard again.
            m_app.WaitFor(() => SP.InternetPort.CUdpOperate.m_listIpAddress.Count == 2, 15000);
            Click(m_app.Form, "btnRefresh_MouseUp");
            // The second refresh rebuilds one group that holds both players.
            Assert.Equal(new[] { "Players (2)" }, Rows("plGroup").Where(r => r != ""));
        }

        [Fact]
        public void AboutShowsTheProductAndItsVersion()
        {
            // AboutBox is shown modally, so Open posts the click.
            AboutBox about = m_app.Open<AboutBox>(() => App.Click(m_app.Form, "tsmiAbout_Click"));
            string strText = m_app.Run(() => about.Controls.OfType<Label>().Single().Text);
            // Closed before the assertion, so a failure leaves no modal box blocking the UI thread
            // for later tests.
            m_app.Run(() => about.Close());
            Assert.StartsWith("Mdea Studio\r\n\r\nVersion 1.0.0", strText);
        }
    }
}
