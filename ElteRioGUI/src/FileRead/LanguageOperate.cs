/*
 * Keeps the language choice in a Setting.ini file beside the executable. Reading scans the file
 * for a line that starts with "key=". Writing replaces the whole file with a single Language line,
 * so any other keys in it are lost.
 */
using System;
using System.IO;

namespace ElteRio.GUI.FileRead
{
    /// <summary>
    /// 语言设置：程序目录下Setting.ini中的Language=值
    /// </summary>
    public class LanguageOperate
    {
        private static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting.ini"); }
        }

        /// <summary>
        /// The value saved under strKey, or "" when there is none.
        /// </summary>
        public static string ReadDefaultLanguage(string strKey)
        {
            if (!File.Exists(FilePath))
                return "";
            foreach (string strLine in File.ReadAllLines(FilePath))
            {
                // The match is case-sensitive and must be at the start of the line, and the first
                // match wins. With the key Language, the line "Language= CHS " gives "CHS".
                if (strLine.StartsWith(strKey + "="))
                    return strLine.Substring(strKey.Length + 1).Trim();
            }
            return "";
        }

        public static void WriteDefaultLanguage(string strLanguage)
        {
            File.WriteAllText(FilePath, "Language=" + strLanguage + Environment.NewLine);
        }
    }
}
