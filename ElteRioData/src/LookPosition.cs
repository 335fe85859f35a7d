/*
 * Pairs cmd_code 0x58 and opr_code 4 with content holding the x and y coordinates given to the
 * constructor.
 */
namespace ElteRio.Data
{
    public class LookPosition
    {
        public int cmd_code = 0x58;
        public int opr_code = 4;
        public Content content = new Content();

        public class Content
        {
            public int x;
            public int y;
        }

        public LookPosition(int x, int y)
        {
            content.x = x;
            content.y = y;
        }
    }
}
