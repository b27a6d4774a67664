/*
 * Reports that the network can be used only when MAUI Connectivity reports full Internet access,
 * so Local and ConstrainedInternet count as unavailable.
 */
using Microsoft.Maui.Networking;
using PlatformSDK.Core.Network;

namespace PlatformSDK.Core.Network
{
    public class NetworkConnectionImp : NetworkConnection
    { 
        public bool CanConnectToNetwork() => Connectivity.NetworkAccess == NetworkAccess.Internet;
    }
}
