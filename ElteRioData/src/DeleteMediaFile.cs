using System.Collections.Generic;

namespace ElteRio.Data
{
    /// <summary>
    /// Command 0x56, operation 11: deletes media files by their path on the device.
    /// </summary>
    public class DeleteMediaFile
    {
        public int cmd_code = 0x56;
        public int opr_code = 11;
        public Content content = new Content();

        public class Content
        {
            public List<string> path;
        }

        public DeleteMediaFile(List<string> path)
        {
            content.path = path;
        }
    }
}
