/*
 * Converts between strings and UTF-8 bytes, and splits text into tokens at punctuation and line
 * breaks.
 */
using System;
using System.Text;

namespace SP.Utilities
{
    //数据转换类
    //功能：包含从Byte数组转换为String以及从String转换为Byte数组功能
    public static class CDataChange
    {
        /// <summary>
        /// 字符串转换为byte数组
        /// </summary>
        /// <param name="str">要转换的字符串</param>
        /// <returns>byte数组</returns>
        public static Byte[] GetBytes(string str)
        {
            System.Text.UTF8Encoding utf8 = new System.Text.UTF8Encoding();
            return utf8.GetBytes(str);
        }
        /// <summary>
        /// byte数组转换为字符串
        /// </summary>
        /// <param name="bytes">要转换的byte数组</param>
        /// <returns>字符串</returns>
        public static string GetString(Byte[] bytes)
        {
            System.Text.UTF8Encoding utf8 = new System.Text.UTF8Encoding();
            return utf8.GetString(bytes);
        }

        /// <summary>
        /// Splits on '(', ')', ':', ',', CR and LF and drops empty pieces, so "A(1,2)\r\n" gives A,
        /// 1 and 2.
        /// </summary>
        public static string[] GetStringArray(string str)
        {
            return str.Split("():,\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
