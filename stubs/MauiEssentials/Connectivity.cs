// Stands in for Microsoft.Maui.Essentials' Connectivity (its plain .NET build throws): the stand-in
// device's network. It is online (Internet over Wi-Fi) and never changes, so ConnectivityChanged
// (raised by the platform when the network changes) is never raised.
namespace Microsoft.Maui.Networking;

public enum NetworkAccess { Unknown = 0, None = 1, Local = 2, ConstrainedInternet = 3, Internet = 4 }

public enum ConnectionProfile { Unknown = 0, Bluetooth = 1, Cellular = 2, Ethernet = 3, WiFi = 4 }

public class ConnectivityChangedEventArgs : EventArgs
{
    public NetworkAccess NetworkAccess { get; }
}

public static class Connectivity
{
    public static NetworkAccess NetworkAccess => NetworkAccess.Internet;

    public static IEnumerable<ConnectionProfile> ConnectionProfiles { get; } = new[] { ConnectionProfile.WiFi };

    public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged { add { } remove { } }
}
