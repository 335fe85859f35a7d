using System.Collections.Generic;

namespace ElteRio.Data
{
    /// <summary>
    /// Reply 84/2: the device's multi texts, one entry each.
    /// </summary>
    public class ReceiveMutiText
    {
        public int cmd_code;
        public int opr_code;
        public Content content = new Content();

        public class Content
        {
            public List<MutiTextContent> program;
        }
    }

    public class MutiTextContent
    {
        public int id;
        public string text;
    }
}
