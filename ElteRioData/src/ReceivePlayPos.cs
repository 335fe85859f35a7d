namespace ElteRio.Data
{
    /// <summary>
    /// Reply 81/1: the item a window now plays, -1 when it plays none.
    /// </summary>
    public class ReceivePlayPos
    {
        public int cmd_code;
        public int opr_code;
        public Content content = new Content();

        public class Content
        {
            public int win_id;
            public int pos;
        }
    }
}
