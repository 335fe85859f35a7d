namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x56, operation 3: asks for the play list of scheme pro_id (counted from 1),
    /// answered by 86/3.
    /// </summary>
    public class RequestSchemePlayList
    {
        public int cmd_code = 0x56;
        public int opr_code = 3;
        public Content content = new Content();

        public class Content
        {
            public int win_id;
            public int pro_id;
        }

        public RequestSchemePlayList(int win_id, int pro_id)
        {
            content.win_id = win_id;
            content.pro_id = pro_id;
        }
    }
}
