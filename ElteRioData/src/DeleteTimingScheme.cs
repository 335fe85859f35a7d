using System.Collections.Generic;

namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x56, operation 10: deletes the schemes numbered in pro_id (counted from 1) of a
    /// window.
    /// </summary>
    public class DeleteTimingScheme
    {
        public int cmd_code = 0x56;
        public int opr_code = 10;
        public Content content = new Content();

        public class Content
        {
            public int win_id;
            public List<string> pro_id;
        }

        public DeleteTimingScheme(int win_id, List<string> pro_id)
        {
            content.win_id = win_id;
            content.pro_id = pro_id;
        }
    }
}
