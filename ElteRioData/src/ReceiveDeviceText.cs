namespace ElteRio.Data
{
    /// <summary>
    /// Reply 84/1: the single roll text the device shows.
    /// </summary>
    public class ReceiveDeviceText
    {
        public int cmd_code;
        public int opr_code;
        public Content content = new Content();

        public class Content
        {
            public string text;
        }
    }
}
