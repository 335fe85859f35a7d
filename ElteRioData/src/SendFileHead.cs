namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x57, operation 1: the header packet of a file upload, sent as one JSON line before
    /// the pages. offset is the break point the pages start at.
    /// </summary>
    public class SendFileHead
    {
        public int cmd_code = 0x57;
        public int opr_code = 1;
        public Content content = new Content();

        public class Content
        {
            public string name;
            public int type;
            public long size;
            public long offset;
        }

        public SendFileHead(string name, int type, long size, long offset)
        {
            content.name = name;
            content.type = type;
            content.size = size;
            content.offset = offset;
        }
    }
}
