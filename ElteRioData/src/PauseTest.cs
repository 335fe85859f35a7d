/*
 * Pairs cmd_code 0x58 and opr_code 7 with content holding the type given to the constructor.
 */
namespace ElteRio.Data
{
    public class PauseTest
    {
        public int cmd_code = 0x58;
        public int opr_code = 7;
        public Content content = new Content();

        public class Content
        {
            public int type;
        }

        public PauseTest(int type)
        {
            content.type = type;
        }
    }
}
