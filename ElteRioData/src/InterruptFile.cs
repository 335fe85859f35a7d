namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x56, operation 12: drops the unfinished upload of a file, by its name and filter
    /// type.
    /// </summary>
    public class InterruptFile
    {
        public int cmd_code = 0x56;
        public int opr_code = 12;
        public Content content = new Content();

        public class Content
        {
            public int type;
            public string name;
        }

        public InterruptFile(int type, string name)
        {
            content.type = type;
            content.name = name;
        }
    }
}
