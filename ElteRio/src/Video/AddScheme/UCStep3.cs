/*
 * Third page of the scheme wizard. It edits a working copy of the scheme's play list and shows
 * file names only. The add button raises GetDeviceAllMediaEvent, the caller passes the chosen
 * paths to AddVideoToList, and the remove button drops the selected entry. Step3Finish copies the
 * working list into the scheme.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ElteRio.Data;

namespace ElteRio.Video.AddScheme
{
    /// <summary>
    /// 第三步：方案的播放列表，从设备的媒体中添加
    /// </summary>
    public class UCStep3 : UserControl
    {
        /// <summary>
        /// Raised by the add button; the wizard asks the device for its media, and the chosen
        /// files come back through AddVideoToList.
        /// </summary>
        public event EventHandler GetDeviceAllMediaEvent;

        private readonly CTimingScheme m_cTimingScheme;
        private readonly List<string> m_listPlay;
        private readonly ListBox m_lBoxPlay;

        public UCStep3(CTimingScheme scheme)
        {
            m_cTimingScheme = scheme;
            // A separate list, so adds and removes leave the scheme untouched until Step3Finish.
            // scheme.m_listPlay must not be null at this point.
            m_listPlay = new List<string>(scheme.m_listPlay);
            Dock = DockStyle.Fill;
            Controls.Add(new Label { Text = ShowBoxLanguage.GetString("String67"), Location = new Point(20, 15), AutoSize = true, ForeColor = Color.White });
            m_lBoxPlay = new ListBox { Location = new Point(20, 40), Size = new Size(320, 220), BackColor = SystemColors.Window };
            Controls.Add(m_lBoxPlay);
            FormLayout.Button(this, ShowBoxLanguage.GetString("String68"), 355, 40, 90).Click += delegate
            {
                if (GetDeviceAllMediaEvent != null)
                    GetDeviceAllMediaEvent(this, EventArgs.Empty);
            };
            FormLayout.Button(this, ShowBoxLanguage.GetString("String69"), 355, 75, 90).Click += delegate
            {
                // An index of -1 means no row is selected, so there is nothing to remove.
                if (m_lBoxPlay.SelectedIndex == -1)
                    return;
                // ShowList rebuilds the rows in m_listPlay's order, so the selected row index is
                // also the path's index.
                m_listPlay.RemoveAt(m_lBoxPlay.SelectedIndex);
                ShowList();
            };
            ShowList();
        }

        private void ShowList()
        {
            m_lBoxPlay.Items.Clear();
            foreach (string strPath in m_listPlay)
                m_lBoxPlay.Items.Add(Path.GetFileName(strPath));
        }

        public void AddVideoToList(List<string> listVideo)
        {
            // Paths are appended as given, duplicates included.
            m_listPlay.AddRange(listVideo);
            ShowList();
        }

        public void Step3Finish()
        {
            m_cTimingScheme.m_listPlay = new List<string>(m_listPlay);
        }
    }
}
