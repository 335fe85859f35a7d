/*
 * Keeps one program-wide instance, cmd, whose m_control field holds a single Control that any code
 * can set or read.
 */
using System.Windows.Forms;

namespace ElteRio
{
    /// <summary>
    /// 全局共享对象：cmd保存主窗体交给它的控件
    /// </summary>
    public class CConstant
    {
        public static readonly CConstant cmd = new CConstant();

        public Control m_control;
    }
}
