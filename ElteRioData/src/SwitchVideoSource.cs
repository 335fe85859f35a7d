/*
 * Pairs cmd_code 0x55 and opr_code 9 with content holding the video source value given to the
 * constructor.
 */
namespace ElteRio.Data
{
    public class SwitchVideoSource
    {
        public int cmd_code = 0x55;
        public int opr_code = 9;
        public Content content = new Content();

        public class Content
        {
            public int video_source;
        }

        public SwitchVideoSource(int video_source)
        {
            content.video_source = video_source;
        }
    }
}
