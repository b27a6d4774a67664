/*
 * Maps MAUI NetworkAccess values one-to-one onto the same-named ConnectionState members; any other
 * value becomes Unknown.
 */
using Microsoft.Maui.Networking;

namespace PlatformSDK.Core.Refactor
{
    public static class NetworkAccessExtensions
    {
        /// <summary>
        /// ConnectionStateListener uses this to send the current state to each newly added handler.
        /// </summary>
        public static ConnectionState ToConnectionState(this NetworkAccess networkAccess) =>
            networkAccess switch
            {
                NetworkAccess.Unknown => ConnectionState.Unknown,
                NetworkAccess.None => ConnectionState.None,
                NetworkAccess.Local => ConnectionState.Local,
                NetworkAccess.ConstrainedInternet => ConnectionState.ConstrainedInternet,
                NetworkAccess.Internet => ConnectionState.Internet,
                _ => ConnectionState.Unknown
            };
    }
}
