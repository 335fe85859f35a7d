using System.Collections.Generic;

namespace ElteRio.Data
{
    /// <summary>
    /// One timing scheme as the device sends it in 86/2 and takes it in SetTimingScheme. arr, the
    /// scheme's play list, is only sent; the device answers it separately in 86/3.
    /// </summary>
    public class TimingSchemeContent
    {
        public int win_id;
        public int pro_id;
        public string pro_name;
        public int clock_type;
        public int clock_x;
        public int clock_y;
        public int clock_w;
        public int clock_h;
        public int is_exec;
        public int move_speed;
        public int word_color;
        public int word_ori;
        public int word_size;
        public int pos_x;
        public int pos_y;
        public int pos_z;
        public string move_word;
        public string timer_date;
        public List<string> arr;
    }
}
