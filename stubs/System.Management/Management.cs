// Stand-in for Windows' System.Management (WMI), whose Mono build throws NotImplementedException.
// It answers only the query VPNKS makes, Win32_NetworkAdapter's Name and GUID, from this
// machine's real network interfaces (NetworkInterface Name and Id).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string query;

        public ManagementObjectSearcher(string query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            // In this stub, any query not naming Win32_NetworkAdapter throws
            // NotSupportedException, unlike System.Management, which runs any WQL query; a
            // matching query also ignores its WHERE clause and property list.
            if (query.IndexOf("Win32_NetworkAdapter", StringComparison.OrdinalIgnoreCase) < 0)
                throw new NotSupportedException(query);
            List<ManagementObject> adapters = new List<ManagementObject>();
            foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
                adapters.Add(new ManagementObject(new Dictionary<string, object> { { "Name", n.Name }, { "GUID", n.Id } }));
            return new ManagementObjectCollection(adapters);
        }

        public void Dispose() { }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose() { }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }
}
