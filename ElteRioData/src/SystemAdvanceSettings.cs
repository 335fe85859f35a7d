/*
 * Pairs cmd_code 0x55 and opr_code 1 with settings content whose first seven fields match the
 * names and types in ReceiveSystemPar.
 */
namespace ElteRio.Data
{
    public class SystemAdvanceSettings
    {
        public int cmd_code;
        public int opr_code;
        public Content content = new Content();

        public class Content
        {
            public int brightness;
            public bool auto_start;
            public bool over_login;
            public string restart;
            public string save_path;
            public int is_wifi;
            public int bg_color;
            public string ssid;
            public string pwd;
            public int type;
            public string device_name;
            public string device_pwd;
            public int safty;
        }

        /// <summary>
        /// The codes are set here rather than by field initializers; every content field keeps its
        /// default of null, false or zero.
        /// </summary>
        public SystemAdvanceSettings()
        {
            cmd_code = 0x55;
            opr_code = 1;
        }
    }
}
