/*
 * Pairs cmd_code 0x58 and opr_code 5 with content holding the type given to the constructor.
 */
namespace ElteRio.Data
{
    public class CloseTest
    {
        public int cmd_code = 0x58;
        public int opr_code = 5;
        public Content content = new Content();

        public class Content
        {
            public int type;
        }
        public CloseTest(int type)
        {
            content.type = type;
        }
    }
}
