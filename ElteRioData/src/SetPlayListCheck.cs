namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x56, operation 8: ticks (1) or unticks (0) one item of a window's play list.
    /// </summary>
    public class SetPlayListCheck
    {
        public int cmd_code = 0x56;
        public int opr_code = 8;
        public Content content = new Content();

        public class Content
        {
            public int win_id;
            public int index;
            public int selected;
        }

        public SetPlayListCheck(int win_id, int index, int selected)
        {
            content.win_id = win_id;
            content.index = index;
            content.selected = selected;
        }
    }
}
