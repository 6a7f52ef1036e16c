/*
 * Reads adapter data from two sources: all WMI Win32_NetworkAdapter objects, and the .NET
 * interface list, where Status looks up one interface by its Id.
 */
using System.Management;
using System.Net.NetworkInformation;

namespace VPNKS
{
    public static class EthernetAdapter
    {
        public static ManagementObjectCollection GetAllNetworkAdapters()
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapter"))
            {
                return searcher.Get();
            }
        }

        public static bool Status(string id) // true when the adapter is up
        {
            foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (n.Id == id)
                    return n.OperationalStatus == OperationalStatus.Up;
            }
            // An Id that matches no interface counts as down.
            return false;
        }
    }
}
