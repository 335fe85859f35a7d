namespace ElteRio.Data
{
    /// <summary>
    /// Reply 82/1: the parameters of one play window, its place and size on the screen in pixels.
    /// </summary>
    public class ReceiveWindowInfo
    {
        public int cmd_code;
        public int opr_code;
        public Content content = new Content();

        public class Content
        {
            public int win_id;
            public int x;
            public int y;
            public int width;
            public int height;
            public int play_mode;
            public int switch_mode;
            public int switch_time;
            public int vol;
        }
    }
}
