/*
 * Collects device records under a group name with a boolean flag; the constructor sets the flag
 * false and the device list empty, and leaves the name null.
 */
using System.Collections.Generic;

namespace ElteRio.Data
{
    public class CGroupData
    {
        private List<CDeviceData> m_DeviceList;
        public List<CDeviceData> m_listDevice
        {
            get { return m_DeviceList; }
            set { m_DeviceList = value; }
        }

        private bool m_Group;
        public bool m_bGroup
        {
            get { return m_Group; }
            set { m_Group = value; }
        }

        private string m_GroupName;
        public string m_strGroupName
        {
            get { return m_GroupName; }
            set { m_GroupName = value;}
        }

        public CGroupData()
        {
            m_bGroup = false;
            m_listDevice = new List<CDeviceData>(); 
        }
    }
}
