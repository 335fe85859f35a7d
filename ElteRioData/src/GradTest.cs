/*
 * Pairs cmd_code 0x58 and opr_code 2 with content holding the color and speed passed to the
 * constructor, stored without checks.
 */
namespace ElteRio.Data
{
    public class GradTest
    {
        public int cmd_code = 0x58;
        public int opr_code = 2;
        public Content content = new Content();

        public class Content
        {
            public int color;
            public int speed;
        }

        public GradTest(int color, int speed)
        {
            content.color = color;
            content.speed = speed;
        }
    }
}
