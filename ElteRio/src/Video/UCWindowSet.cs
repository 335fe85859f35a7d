/*
 * Text panel that lists one window's parameters from the device reply, one labeled line each: id,
 * position, size, play mode, switch mode, switch time and volume.
 */
using ElteRio.Data;

namespace ElteRio.Video
{
    /// <summary>
    /// 窗体设置：设备回复的窗口参数
    /// </summary>
    public class UCWindowSet : UCTextView
    {
        public UCWindowSet() : base(ShowBoxLanguage.GetString("String52"))
        {
        }

        public void UnselectDevice()
        {
            Unselect();
        }

        public void UpdateWindowPar(ReceiveWindowInfo info)
        {
            // Play modes 0 to 3 map, in this order, to these four resource strings.
            string[] modes = { ShowBoxLanguage.GetString("String58"), ShowBoxLanguage.GetString("String59"),
                ShowBoxLanguage.GetString("String60"), ShowBoxLanguage.GetString("String61") };
            ReceiveWindowInfo.Content c = info.content;
            // Size reads as width x height, for example "1920 x 1080". A play_mode outside 0 to 3,
            // such as 5 or -1, is shown as its raw number.
            ShowInfo(ShowBoxLanguage.GetString("String4") + c.win_id + "\r\n"
                + ShowBoxLanguage.GetString("String45") + ": " + c.x + ", " + c.y + "\r\n"
                + ShowBoxLanguage.GetString("String53") + ": " + c.width + " x " + c.height + "\r\n"
                + ShowBoxLanguage.GetString("String54") + ": " + (c.play_mode >= 0 && c.play_mode < modes.Length ? modes[c.play_mode] : c.play_mode.ToString()) + "\r\n"
                + ShowBoxLanguage.GetString("String55") + ": " + c.switch_mode + "\r\n"
                + ShowBoxLanguage.GetString("String56") + ": " + c.switch_time + "\r\n"
                + ShowBoxLanguage.GetString("String57") + ": " + c.vol);
        }
    }
}
