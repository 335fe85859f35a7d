namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x56, operation 4, with an empty content object: asks for every media file, answered
    /// by 86/4.
    /// </summary>
    public class RequestAllMedia
    {
        public int cmd_code = 0x56;
        public int opr_code = 4;
        public Content content = new Content();

        public class Content
        {

        }
    }
}
