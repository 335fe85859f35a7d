/*
 * Pairs cmd_code 0x5A and opr_code 3 with content holding the volume value passed to the
 * constructor, stored without checks.
 */
namespace ElteRio.Data
{
    public class SetSystemVolume
    {
        public int cmd_code = 0x5A;
        public int opr_code = 3;
        public Content content = new Content();

        public class Content
        {
            public int value;
        }

        public SetSystemVolume(int value)
        {
            content.value = value;
        }
    }
}
