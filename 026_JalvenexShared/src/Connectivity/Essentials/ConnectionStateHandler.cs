/*
 * Publishes the device's connection state on the message hub, both when a
 * ConnectionStateRequestMessage arrives and whenever the platform reports a connectivity change.
 */
using Easy.MessageHub;
using Microsoft.Maui.Networking;
using PlatformSDK.Core.Messaging;
using PlatformSDK.Core.Refactor;

namespace Jalvenex.Shared.Connectivity.Essentials;

public class ConnectionStateHandler : MessageHandlerBase<ConnectionStateRequestMessage>
{
    readonly IMessageHub internalMessageHub;

    public ConnectionStateHandler(IMessageHub messageHub)
    {
        internalMessageHub = messageHub;
    }

    public override void Register(IMessageHub messageHub)
    {
        base.Register(messageHub);
        // The platform event is static, so each Register needs a matching Unregister or this
        // handler stays subscribed.
        Microsoft.Maui.Networking.Connectivity.ConnectivityChanged += OnConnectivityChanged;
    }

    public override void Unregister(IMessageHub messageHub)
    {
        base.Unregister(messageHub);
        Microsoft.Maui.Networking.Connectivity.ConnectivityChanged -= OnConnectivityChanged;
    }

    protected override void HandleImp(ConnectionStateRequestMessage message)
    {
        // Answers a request with the network access as it is at that moment.
        var accessState = Microsoft.Maui.Networking.Connectivity.NetworkAccess;
        SendConnectionState(accessState);
    }

    void OnConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
    {
        SendConnectionState(e.NetworkAccess);
    }

    void SendConnectionState(NetworkAccess networkAccess)
    {
        var connectionState = networkAccess.ToConnectionState();
        // Publishes on the hub given to the constructor, not the one passed to Register.
        internalMessageHub.Publish(connectionState);
    }
}
