// Stand-in for the Windows Phone platform's Microsoft.Phone.Net.NetworkInformation.DeviceNetworkInformation:
// reads this machine's own network interfaces instead of the phone's radios.
using System.Linq;
using System.Net.NetworkInformation;

namespace Microsoft.Phone.Net.NetworkInformation
{
    /// <summary>
    /// Tells whether the device has a network connection.
    /// </summary>
    public static class DeviceNetworkInformation
    {
        /// <summary>
        /// True when any interface other than loopback or a tunnel is up.
        /// </summary>
        public static bool IsNetworkAvailable
        {
            get
            {
                return NetworkInterface.GetIsNetworkAvailable();
            }
        }

        /// <summary>
        /// True when a wireless interface is up.
        /// </summary>
        public static bool IsWiFiEnabled
        {
            get
            {
                return NetworkInterface.GetAllNetworkInterfaces().Any(n => n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 && n.OperationalStatus == OperationalStatus.Up);
            }
        }
    }
}
