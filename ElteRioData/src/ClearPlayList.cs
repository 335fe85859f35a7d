namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x56, operation 5: empties a window's play list.
    /// </summary>
    public class ClearPlayList
    {
        public int cmd_code = 0x56;
        public int opr_code = 5;
        public Content content = new Content();

        public class Content
        {
            public int win_id;
        }

        public ClearPlayList(int win_id)
        {
            content.win_id = win_id;
        }
    }
}
