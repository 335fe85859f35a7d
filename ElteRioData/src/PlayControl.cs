namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x51, operation 1: 0 play, 1 previous, 2 pause, 3 stop, 4 next in one window.
    /// </summary>
    public class PlayControl
    {
        public int cmd_code = 0x51;
        public int opr_code = 1;
        public Content content = new Content();

        public class Content
        {
            public int win_id;
            public int control;
        }

        public PlayControl(int win_id, int control)
        {
            content.win_id = win_id;
            content.control = control;
        }
    }
}
