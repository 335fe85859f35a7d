/*
 * Pairs cmd_code 0x5A and opr_code 2 with a content object that holds no parameters.
 */
namespace ElteRio.Data
{
    public class RequestSystemVolume
    {
        public int cmd_code = 0x5A;
        public int opr_code = 2;
        public Content content = new Content();

        public class Content
        {

        }
    }
}
