namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x51, operation 2: plays the item at index of the window's play list.
    /// </summary>
    public class DemandPlay
    {
        public int cmd_code = 0x51;
        public int opr_code = 2;
        public Content content = new Content();

        public class Content
        {
            public int win_id;
            public int index;
        }

        public DemandPlay(int win_id, int index)
        {
            content.win_id = win_id;
            content.index = index;
        }
    }
}
