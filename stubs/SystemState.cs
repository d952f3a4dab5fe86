// Stand-in for the device's state (Microsoft.WindowsMobile.Status), a device part that isn't here:
// a connection is reported when this machine has a network interface up, loopback included (which
// Mono reports as Unknown, not Up).
using System.Linq;
using System.Net.NetworkInformation;

namespace Microsoft.WindowsMobile.Status
{
	public static class SystemState
	{
		public static bool WiFiStateConnected
		{
			get
			{
				return NetworkInterface.GetAllNetworkInterfaces().Any(adapter => adapter.OperationalStatus == OperationalStatus.Up
					|| (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback && adapter.OperationalStatus != OperationalStatus.Down));
			}
		}
	}
}
