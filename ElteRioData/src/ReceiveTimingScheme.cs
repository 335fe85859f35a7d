using System.Collections.Generic;

namespace ElteRio.Data
{
    /// <summary>
    /// Reply 86/2: the timing schemes of one window, in the order the device numbers them.
    /// </summary>
    public class ReceiveTimingScheme
    {
        public int cmd_code;
        public int opr_code;
        public Content content = new Content();

        public class Content
        {
            public List<TimingSchemeContent> arr;
        }
    }
}
