// Stands in for Microsoft.Maui.Essentials' Connectivity (its plain .NET build throws): the state is
// read from the machine's network interfaces, and a change of them raises ConnectivityChanged.
using System.Net.NetworkInformation;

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
    private static EventHandler<ConnectivityChangedEventArgs> changed;

    private static IEnumerable<NetworkInterface> Up =>
        NetworkInterface.GetAllNetworkInterfaces().Where(i => i.OperationalStatus == OperationalStatus.Up);

    /// <summary>Internet when a non-loopback interface is up, Local with only loopback, else None.</summary>
    public static NetworkAccess NetworkAccess
    {
        get
        {
            var up = Up.ToList();
            if (up.Any(i => i.NetworkInterfaceType != NetworkInterfaceType.Loopback)) return NetworkAccess.Internet;
            return up.Count > 0 ? NetworkAccess.Local : NetworkAccess.None;
        }
    }

    public static IEnumerable<ConnectionProfile> ConnectionProfiles =>
        Up.Where(i => i.NetworkInterfaceType != NetworkInterfaceType.Loopback)
          .Select(i => i.NetworkInterfaceType switch
          {
              NetworkInterfaceType.Wireless80211 => ConnectionProfile.WiFi,
              NetworkInterfaceType.Wwanpp or NetworkInterfaceType.Wwanpp2 => ConnectionProfile.Cellular,
              NetworkInterfaceType.Ethernet or NetworkInterfaceType.GigabitEthernet or NetworkInterfaceType.FastEthernetT => ConnectionProfile.Ethernet,
              _ => ConnectionProfile.Unknown
          }).Distinct().ToList();

    public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged
    {
        add
        {
            if (changed == null) NetworkChange.NetworkAddressChanged += OnAddressChanged;
            changed += value;
        }
        remove
        {
            changed -= value;
            if (changed == null) NetworkChange.NetworkAddressChanged -= OnAddressChanged;
        }
    }

    private static void OnAddressChanged(object sender, EventArgs e) =>
        changed?.Invoke(null, new ConnectivityChangedEventArgs(NetworkAccess, ConnectionProfiles));
}
