namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x56, operation 1: asks for a window's play list, answered by 86/1.
    /// </summary>
    public class RequestPlayList
    {
        public int cmd_code = 0x56;
        public int opr_code = 1;
        public Content content = new Content();

        public class Content
        {
            public int win_id;
        }

        public RequestPlayList(int win_id)
        {
            content.win_id = win_id;
        }
    }
}
