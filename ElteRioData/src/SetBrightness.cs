/*
 * Pairs cmd_code 0x55 and opr_code 10 with content holding the brightness passed to the
 * constructor, without range checks.
 */
namespace ElteRio.Data
{
    public class SetBrightness
    {
        public int cmd_code = 0x55;
        public int opr_code = 10;
        public Content content = new Content();

        public class Content
        {
            public int brightness;
        }

        public SetBrightness(int brightness)
        {
            content.brightness = brightness;
        }
    }
}
