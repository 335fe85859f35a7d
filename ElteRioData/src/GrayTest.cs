/*
 * Pairs cmd_code 0x58 and opr_code 1 with content holding the color and value passed to the
 * constructor, stored without checks.
 */
namespace ElteRio.Data
{
    public class GrayTest
    {
        public int cmd_code = 0x58;
        public int opr_code = 1;
        public Content content = new Content();

        public class Content
        {
            public int color;
            public int value;
        }

        public GrayTest(int color, int value)
        {
            content.color = color;
            content.value = value;
        }
    }
}
