/*
 * Pairs cmd_code 0x58 and opr_code 3 with content holding the type, speed and interval passed to
 * the constructor, each stored without checks.
 */
namespace ElteRio.Data
{
    public class ScanLineTest
    {
        public int cmd_code = 0x58;
        public int opr_code = 3;
        public Content content = new Content();

        public class Content
        {
            public int type;
            public int speed;
            public int interval;
        }
        public ScanLineTest(int type, int speed, int interval)
        {
            content.type = type;
            content.speed = speed;
            content.interval = interval;
        }
    }
}
