/*
 * Pairs cmd_code 0x5A and opr_code 1 with content holding a long time value and a zone string from
 * the constructor.
 */
namespace ElteRio.Data
{
    public class TimeCorrection
    {
        public int cmd_code = 0x5A;
        public int opr_code = 1;
        public Content content = new Content();

        public class Content
        {
            public long time;
            public string zone;
        }

        public TimeCorrection(long time, string zone)
        {
            content.time = time;
            content.zone = zone;
        }
    }
}
