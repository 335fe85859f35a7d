namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x56, operation 2: asks for a window's timing schemes, answered by 86/2.
    /// </summary>
    public class RequestTimingScheme
    {
        public int cmd_code = 0x56;
        public int opr_code = 2;
        public Content content = new Content();

        public class Content
        {
            public int win_id;
        }

        public RequestTimingScheme(int win_id)
        {
            content.win_id = win_id;
        }
    }
}
