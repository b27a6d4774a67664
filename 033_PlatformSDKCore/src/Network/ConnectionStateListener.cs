using System;
using Microsoft.Maui.Networking;
using Easy.MessageHub;
using PlatformSDK.Core.Refactor;

namespace PlatformSDK.Core.Network
{
    /// <summary>
    /// Reports connection state to subscribers: the current state at subscribe time, then hub
    /// updates.
    /// </summary>
    public class ConnectionStateListener
    {
        private readonly IMessageHub messageHub;
        private EventHandler<ConnectionState> handler;
        private Guid subscription;
        
        public ConnectionStateListener(IMessageHub messageHub)
        {                               
            this.messageHub = messageHub;
        }

        public event EventHandler<ConnectionState> ConnectionChanged
        {
            // Every add delivers the current state to the new handler; the first add subscribes
            // to the hub.
            add
            {
                var first = handler == null;
                handler += value;

                // Send initial state
                value?.Invoke(this, Connectivity.NetworkAccess.ToConnectionState());

                // Subscribe changes to MessageHub
                if (first && handler != null)
                {
                    subscription = messageHub.Subscribe<ConnectionState>(state => 
                    {
                        handler?.Invoke(this, state);
                    });
                }
            }
            // Unsubscribes from the hub once no handlers remain.
            remove
            {
                handler -= value;
                if (handler == null)
                {
                    messageHub.Unsubscribe(subscription);
                }
            }
        }
    }
}
