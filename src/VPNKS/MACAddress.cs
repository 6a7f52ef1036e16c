/*
 * Returns the MAC of the first interface, in enumeration order, that is up and not loopback, as
 * hex digits without separators, or an empty string when there is none.
 */
using System.Net.NetworkInformation;

namespace VPNKS
{
    public static class MACAddress
    {
        public static string Get // the first working network adapter's MAC
        {
            get
            {
                foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                        return n.GetPhysicalAddress().ToString();
                }
                return "";
            }
        }
    }
}
