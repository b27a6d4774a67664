/*
 * Contract with a single check of whether a network connection can be made.
 */
namespace PlatformSDK.Core.Network
{
    public interface NetworkConnection
    {
        bool CanConnectToNetwork();
    }
}
