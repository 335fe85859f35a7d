using System.Collections.Generic;

namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x56, operation 6: appends the media paths to a window's play list, each with its
    /// play count at the same index.
    /// </summary>
    public class AddToPlayList
    {
        public int cmd_code = 0x56;
        public int opr_code = 6;
        public Content content = new Content();

        public class Content
        {
            public int win_id;
            public List<int> times;
            public List<string> path;
        }

        public AddToPlayList(int win_id, List<int> times, List<string> path)
        {
            content.win_id = win_id;
            content.times = times;
            content.path = path;
        }
    }
}
