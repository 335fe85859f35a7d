/*
 * Has the same shape as SetClockPar, but both codes start at zero and content.arr stays null until
 * assigned.
 */
using System.Collections.Generic;

namespace ElteRio.Data
{
    public class ReceiveClockPar
    {
        public int cmd_code;
        public int opr_code;
        public Content content = new Content();
        public class Content
        {
           public List<int> arr;
        }

    }
}
