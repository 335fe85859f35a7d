/*
 * Holds system settings as flat fields, with no codes or content wrapper; every field starts at
 * its default of zero, false or null.
 */
namespace ElteRio.Data
{
    public class ReceiveSystemPar
    {
        public int brightness;
        public bool auto_start;
        public bool over_login;
        public string restart;
        public string save_path;
        public int is_wifi;
        public int bg_color;

        public bool turnOnOff;
        public int red_temp;
        public int green_temp;
        public int blue_temp;
        public int video_source;
        public int rotation;
    }
}
