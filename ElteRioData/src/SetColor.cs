/*
 * Pairs cmd_code 0x55 and opr_code 8 with content holding the red, green and blue values passed to
 * the constructor, stored without range checks.
 */
namespace ElteRio.Data
{
    public class SetColor
    {
        public int cmd_code = 0x55;
        public int opr_code = 8;
        public Content content = new Content();

        public class Content
        {
            public int red;
            public int green;
            public int blue;
        }

        public SetColor(int red, int green, int blue)
        {
            content.red = red;
            content.green = green;
            content.blue = blue;
        }
    }
}
