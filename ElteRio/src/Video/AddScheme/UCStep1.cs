/*
 * First page of the scheme wizard. It loads the scheme's name, start time and execute flag into
 * the controls. Edits stay in the controls until step1Finish writes them back to the scheme.
 */
using System;
using System.Windows.Forms;
using ElteRio.Data;

namespace ElteRio.Video.AddScheme
{
    /// <summary>
    /// 第一步：方案名称、开始时间、是否执行
    /// </summary>
    public class UCStep1 : UserControl
    {
        private readonly CTimingScheme m_cTimingScheme;
        private readonly TextBox m_tboxName;
        private readonly DateTimePicker m_dtpTime;
        private readonly CheckBox m_checkExec;

        public UCStep1(CTimingScheme scheme)
        {
            m_cTimingScheme = scheme;
            Dock = DockStyle.Fill;
            m_tboxName = FormLayout.Row(this, ShowBoxLanguage.GetString("String66"), new TextBox(), 20, 20, 120, 250);
            m_dtpTime = FormLayout.Row(this, ShowBoxLanguage.GetString("String49"), new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true }, 20, 55, 120, 120);
            m_checkExec = FormLayout.Row(this, ShowBoxLanguage.GetString("String46"), new CheckBox(), 20, 90, 120, 30);
            m_tboxName.Text = scheme.m_strProName;
            DateTime dtTime;
            // An empty or unparsable time leaves the picker at its default value instead of
            // failing.
            if (DateTime.TryParse(scheme.m_strTime, out dtTime))
                m_dtpTime.Value = dtTime;
            // Only 1 ticks the box; any other stored value is saved back as 0.
            m_checkExec.Checked = scheme.m_nIsExec == 1;
        }

        /// <summary>
        /// A name made only of spaces counts as empty.
        /// </summary>
        public bool CanNext()
        {
            return m_tboxName.Text.Trim() != "";
        }

        public void step1Finish()
        {
            // Trimmed the same way CanNext checks it, so a name that passes CanNext is never saved
            // empty.
            m_cTimingScheme.m_strProName = m_tboxName.Text.Trim();
            // Saved as 24-hour text: a picker at 2:05:09 PM gives "14:05:09".
            m_cTimingScheme.m_strTime = m_dtpTime.Value.ToString("HH:mm:ss");
            m_cTimingScheme.m_nIsExec = m_checkExec.Checked ? 1 : 0;
        }
    }
}
