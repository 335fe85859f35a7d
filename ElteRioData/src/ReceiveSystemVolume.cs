/*
 * Holds a maximum and a current volume in content; both codes start at zero until assigned.
 */
namespace ElteRio.Data
{
    public class ReceiveSystemVolume
    {
        public int cmd_code;
        public int opr_code;
        public Content content = new Content();

        public class Content
        {
            public int max;
            public int cur;
        }

    }
}
