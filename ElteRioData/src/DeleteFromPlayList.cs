using System.Collections.Generic;

namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x56, operation 7: removes the items at the indexes from a window's play list, and
    /// their files too when delete_file is set.
    /// </summary>
    public class DeleteFromPlayList
    {
        public int cmd_code = 0x56;
        public int opr_code = 7;
        public Content content = new Content();

        public class Content
        {
            public int win_id;
            public bool delete_file;
            public List<int> index;
        }

        public DeleteFromPlayList(int win_id, bool delete_file, List<int> index)
        {
            content.win_id = win_id;
            content.delete_file = delete_file;
            content.index = index;
        }
    }
}
