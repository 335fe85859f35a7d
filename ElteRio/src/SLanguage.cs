/*
 * Sets the calling thread's UI culture from the saved language choice, so that resource lookups
 * made later on that thread pick the matching translation.
 */
using System.Globalization;
using System.Threading;
using ElteRio.GUI.FileRead;

namespace ElteRio
{
    /// <summary>
    /// 界面语言：保存的选择CHS为简体中文，CHT为繁体中文，其余（包括未保存）为英文
    /// </summary>
    public class SLanguage
    {
        public void ChangeCtrlLanguage()
        {
            string strLanguage = LanguageOperate.ReadDefaultLanguage("Language");
            string strCulture = "en";
            // The match is exact and case-sensitive, so "chs" or any unknown value stays English.
            if (strLanguage == "CHS")
                strCulture = "zh-CN";
            else if (strLanguage == "CHT")
                strCulture = "zh-TW";
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(strCulture);
        }
    }
}
