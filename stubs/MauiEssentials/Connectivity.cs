// Stands in for Microsoft.Maui.Essentials' Connectivity (its plain .NET build throws): the stand-in
// device's network. It is online (Internet over Wi-Fi) until the host switches it with Set, which
// raises ConnectivityChanged as the platform does when the network changes.
namespace Microsoft.Maui.Networking;

public enum NetworkAccess { Unknown = 0, None = 1, Local = 2, ConstrainedInternet = 3, Internet = 4 }

public enum ConnectionProfile { Unknown = 0, Bluetooth = 1, Cellular = 2, Ethernet = 3, WiFi = 4 }

public class ConnectivityChangedEventArgs : EventArgs
{
    public ConnectivityChangedEventArgs(NetworkAccess access, IEnumerable<ConnectionProfile> connectionProfiles)
    {
        NetworkAccess = access;
        ConnectionProfiles = connectionProfiles;
    }

    public NetworkAccess NetworkAccess { get; }
    public IEnumerable<ConnectionProfile> ConnectionProfiles { get; }
}

public static class Connectivity
{
    public static NetworkAccess NetworkAccess { get; private set; } = NetworkAccess.Internet;

    public static IEnumerable<ConnectionProfile> ConnectionProfiles { get; private set; } = new[] { ConnectionProfile.WiFi };

    public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

    /// <summary>The host switches the device's network (e.g. a test going offline).</summary>
    public static void Set(NetworkAccess access, params ConnectionProfile[] profiles)
    {
        NetworkAccess = access;
        ConnectionProfiles = profiles;
        ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(access, profiles));
    }
}
