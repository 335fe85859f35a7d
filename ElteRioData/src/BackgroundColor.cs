/*
 * Pairs cmd_code 0x55 and opr_code 14 with a content object whose bg_color the constructor sets.
 */
namespace ElteRio.Data
{
    public class BackgroundColor
    {
        public int cmd_code = 0x55;
        public int opr_code = 14;
        public Content content = new Content();

        public class Content
        {
            public int bg_color;
        }

        public BackgroundColor(int bg_color)
        {
            content.bg_color = bg_color;
        }
    }
}
