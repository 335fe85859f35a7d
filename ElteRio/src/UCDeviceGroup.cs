/*
 * Builds a bold group row of the tree that shows the group name and its device count, and reports
 * the group index to the host when clicked.
 */
using System.Drawing;
using ElteRio.Data;

namespace ElteRio
{
    /// <summary>
    /// 设备组行：组名（未命名时为默认名）及设备数量
    /// </summary>
    public class UCDeviceGroup : UCTreeRow
    {
        private readonly int m_nGroup;

        /// <summary>
        /// A group named "Lobby" with three devices reads "Lobby (3)". Only a null name falls back
        /// to the resource string; an empty name is kept as it is.
        /// </summary>
        public UCDeviceGroup(int nGroup, CGroupData group, I_WindowInterface iparent)
            : base(nGroup, (group.m_strGroupName ?? ShowBoxLanguage.GetString("String7")) + " (" + group.m_listDevice.Count + ")",
                  Color.FromArgb(0, 70, 120), iparent)
        {
            m_nGroup = nGroup;
            Font = new Font(Font, FontStyle.Bold);
        }

        protected override void OnSelect()
        {
            m_iparent.SetSelectGroup(m_nGroup);
        }
    }
}
