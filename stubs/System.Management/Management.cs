// Stand-in for WMI's System.Management, which Mono does not implement (it throws
// NotImplementedException). It answers Win32_NetworkAdapterConfiguration from this machine's real
// network interfaces; the start command puts it ahead of Mono's own with MONO_PATH.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace System.Management
{
    /// <summary>
    /// One adapter configuration: its properties by their WMI names.
    /// </summary>
    public class ManagementBaseObject : IDisposable
    {
        private readonly Dictionary<string, object> m_properties;

        internal ManagementBaseObject(Dictionary<string, object> properties)
        {
            m_properties = properties;
        }

        public object this[string propertyName]
        {
            get
            {
                object value;
                // A name that is not among the properties gives null here, unlike
                // System.Management, where reading an unknown property throws a
                // ManagementException.
                return m_properties.TryGetValue(propertyName, out value) ? value : null;
            }
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(Dictionary<string, object> properties) : base(properties)
        {
        }

        public new void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> m_objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            m_objects = objects;
        }

        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(m_objects);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
        }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private readonly List<ManagementObject> m_objects;
            private int m_nIndex = -1;

            internal ManagementObjectEnumerator(List<ManagementObject> objects)
            {
                m_objects = objects;
            }

            public ManagementBaseObject Current
            {
                get { return m_objects[m_nIndex]; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                return ++m_nIndex < m_objects.Count;
            }

            public void Reset()
            {
                m_nIndex = -1;
            }

            public void Dispose()
            {
            }
        }

        /// <summary>
        /// Win32_NetworkAdapterConfiguration: one object for each interface, IPEnabled when it is
        /// up and has addresses, IPv4 addresses first; the loopback comes last, as a loopback
        /// adapter would, so a machine without a network still has an address.
        /// </summary>
        internal static ManagementObjectCollection AdapterConfigurations(bool bEnabledOnly)
        {
            List<ManagementObject> list = new List<ManagementObject>();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces().OrderBy(n => n.NetworkInterfaceType == NetworkInterfaceType.Loopback))
            {
                IPInterfaceProperties ip = nic.GetIPProperties();
                var addresses = ip.UnicastAddresses.OrderBy(a => a.Address.AddressFamily == AddressFamily.InterNetwork ? 0 : 1).ToList();
                // Mono reports the loopback as Unknown, never Up: it counts as up.
                bool bEnabled = (nic.OperationalStatus == OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback) && addresses.Count > 0;
                if (bEnabledOnly && !bEnabled)
                    continue;
                list.Add(new ManagementObject(new Dictionary<string, object>
                {
                    { "Description", nic.Description },
                    { "ServiceName", nic.Name },
                    { "MACAddress", string.Join(":", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))) },
                    { "IPEnabled", bEnabled },
                    { "IPAddress", bEnabled ? addresses.Select(a => a.Address.ToString()).ToArray() : null },
                    { "IPSubnet", bEnabled ? addresses.Select(a => a.IPv4Mask == null ? "" : a.IPv4Mask.ToString()).ToArray() : null },
                    { "DefaultIPGateway", ip.GatewayAddresses.Count > 0 ? ip.GatewayAddresses.Select(g => g.Address.ToString()).ToArray() : null }
                }));
            }
            return new ManagementObjectCollection(list);
        }
    }

    public class ManagementClass : IDisposable
    {
        private readonly string m_path;

        public ManagementClass(string path)
        {
            m_path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            // Only this exact class name is answered, and any other path, a namespace-qualified
            // one included, throws NotSupportedException, whereas WMI returns the instances of any
            // class it knows.
            if (m_path != "Win32_NetworkAdapterConfiguration")
                throw new NotSupportedException(m_path);
            return ManagementObjectCollection.AdapterConfigurations(false);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Answers "SELECT * FROM Win32_NetworkAdapterConfiguration", with or without
    /// "WHERE IPEnabled = 'TRUE'".
    /// </summary>
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string m_query;

        public ManagementObjectSearcher(string queryString)
        {
            m_query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            if (m_query.IndexOf("Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase) < 0)
                throw new NotSupportedException(m_query);
            // Any query that mentions IPEnabled gets only the enabled adapters, whatever its
            // condition says, and the rest of the query is not parsed, whereas WMI evaluates the
            // whole WQL statement.
            return ManagementObjectCollection.AdapterConfigurations(m_query.IndexOf("IPEnabled", StringComparison.OrdinalIgnoreCase) >= 0);
        }

        public void Dispose()
        {
        }
    }
}
