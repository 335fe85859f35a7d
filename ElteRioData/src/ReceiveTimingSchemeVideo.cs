using System.Collections.Generic;

namespace ElteRio.Data
{
    /// <summary>
    /// Reply 86/3: the media paths of one timing scheme's play list.
    /// </summary>
    public class ReceiveTimingSchemeVideo
    {
        public int cmd_code;
        public int opr_code;
        public Content content = new Content();

        public class Content
        {
            public int win_id;
            public int pro_id;
            public List<string> arr;
        }
    }
}
