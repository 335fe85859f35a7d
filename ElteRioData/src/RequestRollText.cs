namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x54, operation 1, with an empty content object: asks for the roll text, answered by
    /// 84/1.
    /// </summary>
    public class RequestRollText
    {
        public int cmd_code = 0x54;
        public int opr_code = 1;
        public Content content = new Content();

        public class Content
        {

        }
    }
}
