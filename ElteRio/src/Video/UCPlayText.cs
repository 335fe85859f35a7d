/*
 * Text panel for the device's single roll text. UpdateText shows the reply's text while a device
 * is selected, and UnSelectDevice disables and clears the panel.
 */
using ElteRio.Data;

namespace ElteRio.Video
{
    /// <summary>
    /// 插播文字：设备的单条滚动文字
    /// </summary>
    public class UCPlayText : UCTextView
    {
        public UCPlayText() : base(ShowBoxLanguage.GetString("String40"))
        {
        }

        public void UnSelectDevice()
        {
            Unselect();
        }

        public void UpdateText(ReceiveDeviceText text)
        {
            ShowInfo(text.content.text);
        }
    }
}
