/*
 * Text panel for the device's multi texts, which shows one "id. text" line per entry.
 */
using System.Collections.Generic;
using ElteRio.Data;

namespace ElteRio.Video
{
    /// <summary>
    /// 多行文字：设备的多条文字，每条一行
    /// </summary>
    public class UCPlayTextNew : UCTextView
    {
        public UCPlayTextNew() : base(ShowBoxLanguage.GetString("String62"))
        {
        }

        public void UnSelectDevice()
        {
            Unselect();
        }

        public void UpdateMutiText(List<MutiTextContent> list)
        {
            List<string> lines = new List<string>();
            foreach (MutiTextContent text in list)
                lines.Add(text.id + ". " + text.text);
            ShowInfo(string.Join("\r\n", lines.ToArray()));
        }
    }
}
