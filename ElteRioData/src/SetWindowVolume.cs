namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x51, operation 3: the volume of one window.
    /// </summary>
    public class SetWindowVolume
    {
        public int cmd_code = 0x51;
        public int opr_code = 3;
        public Content content = new Content();

        public class Content
        {
            public int win_id;
            public int vol;
        }

        public SetWindowVolume(int win_id, int vol)
        {
            content.win_id = win_id;
            content.vol = vol;
        }
    }
}
