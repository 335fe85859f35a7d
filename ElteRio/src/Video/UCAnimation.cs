using System.Windows.Forms;

namespace ElteRio.Video
{
    /// <summary>
    /// 动画效果：尚无内容的面板
    /// </summary>
    public class UCAnimation : UserControl
    {
    }
}
