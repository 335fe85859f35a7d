/*
 * Looks up interface strings by key in the resources tied to ShowBoxLanguage, using whatever UI
 * culture the calling thread has at the moment of each lookup.
 */
using System.ComponentModel;

namespace ElteRio
{
    /// <summary>
    /// 提示信息及界面文字的多语言资源（ShowBoxLanguage.resx）
    /// </summary>
    public class ShowBoxLanguage
    {
        private static readonly ComponentResourceManager m_resources = new ComponentResourceManager(typeof(ShowBoxLanguage));

        public static string GetString(string strName)
        {
            return m_resources.GetString(strName);
        }
    }
}
