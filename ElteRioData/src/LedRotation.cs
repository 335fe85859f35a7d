/*
 * Pairs cmd_code 0x55 and opr_code 12 with content holding the rotation value given to the
 * constructor.
 */
namespace ElteRio.Data
{
    public class LedRotation
    {
        public int cmd_code = 0x55;
        public int opr_code = 12;
        public Content content = new Content();

        public class Content
        {
            public int rotation;
        }

        public LedRotation(int rotation)
        {
            content.rotation = rotation;
        }
    }
}
