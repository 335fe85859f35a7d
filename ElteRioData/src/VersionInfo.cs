/*
 * Pairs cmd_code 0x55 and opr_code 11 with content holding an address, a version number and a
 * version name, all taken from the constructor.
 */
namespace ElteRio.Data
{
    public class VersionInfo
    {
        public int cmd_code = 0x55;
        public int opr_code = 11;
        public Content content = new Content();

        public class Content
        {
            public int address;
            public int version;
            public string version_name;
        }

        public VersionInfo(int address, int version, string version_name)
        {
            content.address = address;
            content.version = version;
            content.version_name = version_name;
        }
    }
}
