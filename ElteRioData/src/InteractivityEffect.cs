/*
 * Pairs cmd_code 0x55 and opr_code 5 with content holding a window ID, a type and a position,
 * copied from the constructor arguments without checks.
 */
namespace ElteRio.Data
{
    public class InteractivityEffect
    {
        public int cmd_code = 0x55;
        public int opr_code = 5;
        public Content content = new Content();

        public class Content
        {
            public int win_id;
            public int type;
            public int pos;
        }

        public InteractivityEffect(int win_id, int type, int pos)
        {
            content.win_id = win_id;
            content.type = type;
            content.pos = pos;
        }
    }
}
