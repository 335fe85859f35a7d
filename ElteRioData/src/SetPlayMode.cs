namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x51, operation 4: 0 loop, 1 shuffle, 2 order, 3 single item again.
    /// </summary>
    public class SetPlayMode
    {
        public int cmd_code = 0x51;
        public int opr_code = 4;
        public Content content = new Content();

        public class Content
        {
            public int win_id;
            public int mode;
        }

        public SetPlayMode(int win_id, int mode)
        {
            content.win_id = win_id;
            content.mode = mode;
        }
    }
}
