using System.Collections.Generic;

namespace ElteRio.Data
{
    /// <summary>
    /// Reply 86/1: one window's play list with its volume and play position (-1 when nothing
    /// plays). content.arr stays null unless it is filled.
    /// </summary>
    public class ReceivePlayList
    {
        public int cmd_code;
        public int opr_code;
        public Content content = new Content();

        public class Content
        {
            public int win_id;
            public int vol;
            public int pos;
            public List<PlayItem> arr;
        }

        public class PlayItem
        {
            public int id;
            public string path;
            public int selected;
        }
    }
}
