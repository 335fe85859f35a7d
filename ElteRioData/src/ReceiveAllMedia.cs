using System.Collections.Generic;

namespace ElteRio.Data
{
    /// <summary>
    /// Reply 86/4: every media file on the device, by its path there.
    /// </summary>
    public class ReceiveAllMedia
    {
        public int cmd_code;
        public int opr_code;
        public Content content = new Content();

        public class Content
        {
            public List<MediaItem> arr;
        }

        public class MediaItem
        {
            public string path;
        }
    }
}
