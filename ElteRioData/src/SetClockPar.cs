/*
 * Pairs cmd_code 0x55 and opr_code 4 with content holding the caller's list itself, not a copy, so
 * later edits to that list show in content.
 */
using System.Collections.Generic;

namespace ElteRio.Data
{
    public class SetClockPar
    {
        public int cmd_code = 0x55;
        public int opr_code = 4;
        public Content content = new Content();

        public class Content
        {
            public List<int> arr;
        }

        public SetClockPar(List<int> arr)
        {
            this.content.arr = arr;
        }
    }
}
