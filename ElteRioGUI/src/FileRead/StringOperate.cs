namespace ElteRio.GUI.FileRead
{
    public class StringOperate
    {
        /// <summary>
        /// The text after the last '-', the whole text when there is none: "-CHS" gives "CHS".
        /// </summary>
        public static string GetStringLastLine(string str)
        {
            return str.Substring(str.LastIndexOf('-') + 1);
        }
    }
}
