/*
 * Pairs cmd_code 0x55 and opr_code 7 with content holding the on or off flag given to the
 * constructor.
 */
namespace ElteRio.Data
{
    public class TurnOnOffLed
    {
        public int cmd_code = 0x55;
        public int opr_code = 7;
        public Content content = new Content();

        public class Content
        {
            public bool turn_on;
        }
        public TurnOnOffLed(bool turn_on)
        {
            content.turn_on = turn_on;
        }
    }
}
