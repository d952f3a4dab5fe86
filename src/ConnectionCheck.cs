using Microsoft.WindowsMobile.Status;

/// <summary>
/// The kind of connection the device has.
/// </summary>
internal enum ConnectionKind { None, WiFi, Cellular }

/// <summary>
/// The connection check: reads the device state.
/// </summary>
internal static class ConnectionCheck
{
	public static ConnectionKind GetConnectionKind()
	{
		return SystemState.WiFiStateConnected ? ConnectionKind.WiFi : ConnectionKind.None;
	}
}
