namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x54, operation 2, with an empty content object: asks for the multi texts, answered
    /// by 84/2.
    /// </summary>
    public class RequestMutiText
    {
        public int cmd_code = 0x54;
        public int opr_code = 2;
        public Content content = new Content();

        public class Content
        {

        }
    }
}
