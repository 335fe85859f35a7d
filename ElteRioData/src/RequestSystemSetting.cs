/*
 * Pairs cmd_code 0x55 and opr_code 2 with a content object that holds no parameters.
 */
namespace ElteRio.Data
{
    public class RequestSystemSetting
    {
        public int cmd_code = 0x55;
        public int opr_code = 2;
        public Content content = new Content();

        public class Content
        {

        }
    }
}
