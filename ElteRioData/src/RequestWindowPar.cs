namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x52, operation 1: asks for a window's parameters, answered by 82/1.
    /// </summary>
    public class RequestWindowPar
    {
        public int cmd_code = 0x52;
        public int opr_code = 1;
        public Content content = new Content();

        public class Content
        {
            public int win_id;
        }

        public RequestWindowPar(int win_id)
        {
            content.win_id = win_id;
        }
    }
}
