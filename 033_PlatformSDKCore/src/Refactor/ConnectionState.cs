/*
 * Five distinct states with the values zero to four; the rest are aliases. Online and Connected
 * equal Internet, Offline and Suspended equal None, and Connecting equals Local.
 */
namespace PlatformSDK.Core.Refactor
{
    public enum ConnectionState
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet,
        Connected = Internet,
        Online = Internet,
        Offline = None,
        Connecting = Local,
        Suspended = None
    }
}
