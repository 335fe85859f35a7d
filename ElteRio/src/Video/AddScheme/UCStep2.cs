/*
 * Second page of the scheme wizard. It covers the clock type with its place and size, and the
 * moving text with its speed, size, color, direction and X/Y/Z position. The constructor copies
 * the scheme's values into the controls and step2Finish copies them back. Nothing reaches the
 * scheme before step2Finish is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Data;

namespace ElteRio.Video.AddScheme
{
    /// <summary>
    /// 第二步：时钟类别、位置及大小；移动文字、速度、颜色、方向、大小、位置
    /// </summary>
    public class UCStep2 : UserControl
    {
        private readonly CTimingScheme m_cTimingScheme;
        private readonly ComboBox m_cboxClock;
        private readonly NumericUpDown[] m_numClock;
        private readonly TextBox m_tboxWord;
        private readonly NumericUpDown m_numSpeed;
        private readonly ComboBox m_cboxColor;
        private readonly ComboBox m_cboxOri;
        private readonly NumericUpDown m_numSize;
        private readonly NumericUpDown[] m_numPos;

        /// <summary>
        /// Lays out one labeled number box per name, side by side on row y and 110 pixels apart;
        /// four names sit at x = 20, 130, 240 and 350. The boxes come back in name order, which the
        /// constructor and step2Finish rely on when they index them.
        /// </summary>
        private NumericUpDown[] Numbers(string[] names, int y)
        {
            NumericUpDown[] nums = new NumericUpDown[names.Length];
            for (int i = 0; i < names.Length; i++)
                nums[i] = FormLayout.Row(this, names[i], FormLayout.Number(4096), 20 + i * 110, y, 45, 60);
            return nums;
        }

        public UCStep2(CTimingScheme scheme)
        {
            m_cTimingScheme = scheme;
            Dock = DockStyle.Fill;
            //时钟类别 1.数字式 2.数字式动态数字 3.表盘时钟 4.表盘时钟动态数字
            m_cboxClock = FormLayout.Row(this, ShowBoxLanguage.GetString("String16"), FormLayout.List(12, 15), 20, 15, 120, 200);
            m_numClock = Numbers(new[] { "X", "Y", ShowBoxLanguage.GetString("String21"), ShowBoxLanguage.GetString("String22") }, 45);
            m_tboxWord = FormLayout.Row(this, ShowBoxLanguage.GetString("String40"), new TextBox(), 20, 90, 120, 300);
            m_numSpeed = FormLayout.Row(this, ShowBoxLanguage.GetString("String41"), FormLayout.Number(100), 20, 120, 120, 60);
            m_numSize = FormLayout.Row(this, ShowBoxLanguage.GetString("String42"), FormLayout.Number(200), 220, 120, 90, 60);
            m_cboxColor = FormLayout.Row(this, ShowBoxLanguage.GetString("String43"), FormLayout.List(27, 39), 20, 150, 120, 120);
            m_cboxOri = FormLayout.Row(this, ShowBoxLanguage.GetString("String44"), FormLayout.List(23, 26, 50), 20, 180, 120, 120);
            Controls.Add(new Label { Text = ShowBoxLanguage.GetString("String45"), Location = new Point(20, 213), AutoSize = true, ForeColor = Color.White });
            m_numPos = Numbers(new[] { "X", "Y", "Z" }, 235);

            // The scheme counts clock types from 1 while the list counts from 0. Type 3 selects
            // item 2, and an unset 0 or any lower value clamps to item 0.
            m_cboxClock.SelectedIndex = Math.Max(scheme.m_nClockType - 1, 0);
            // The order X, Y, width, height matches m_numClock, which step2Finish reads by the
            // same indexes.
            int[] clock = { scheme.m_nClockX, scheme.m_nClockY, scheme.m_nClockW, scheme.m_nClockH };
            for (int i = 0; i < 4; i++)
                m_numClock[i].Value = clock[i];
            m_tboxWord.Text = scheme.m_strTextContent;
            m_numSpeed.Value = scheme.m_nMoveSpeed;
            m_numSize.Value = scheme.m_nWordSize;
            // Unlike the clock type, color and direction are stored as the list index itself, with
            // no offset.
            m_cboxColor.SelectedIndex = scheme.m_nWordColor;
            m_cboxOri.SelectedIndex = scheme.m_nWordOri;
            int[] pos = { scheme.m_nWordPosX, scheme.m_nWordPosY, scheme.m_nWordPosZ };
            for (int i = 0; i < 3; i++)
                m_numPos[i].Value = pos[i];
        }

        public void step2Finish()
        {
            // Adds the offset back: item 0 saves as type 1, so a scheme that held 0 comes back as
            // 1.
            m_cTimingScheme.m_nClockType = m_cboxClock.SelectedIndex + 1;
            m_cTimingScheme.m_nClockX = (int)m_numClock[0].Value;
            m_cTimingScheme.m_nClockY = (int)m_numClock[1].Value;
            m_cTimingScheme.m_nClockW = (int)m_numClock[2].Value;
            m_cTimingScheme.m_nClockH = (int)m_numClock[3].Value;
            m_cTimingScheme.m_strTextContent = m_tboxWord.Text;
            m_cTimingScheme.m_nMoveSpeed = (int)m_numSpeed.Value;
            m_cTimingScheme.m_nWordSize = (int)m_numSize.Value;
            m_cTimingScheme.m_nWordColor = m_cboxColor.SelectedIndex;
            m_cTimingScheme.m_nWordOri = m_cboxOri.SelectedIndex;
            m_cTimingScheme.m_nWordPosX = (int)m_numPos[0].Value;
            m_cTimingScheme.m_nWordPosY = (int)m_numPos[1].Value;
            m_cTimingScheme.m_nWordPosZ = (int)m_numPos[2].Value;
        }
    }
}
