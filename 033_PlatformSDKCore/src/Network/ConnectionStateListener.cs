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
            // Every add also delivers the current state to all handlers already attached, and
            // replaces the stored subscription token.
            add
            {
                handler += value;

                // Send initial state
                handler?.Invoke(this, Connectivity.NetworkAccess.ToConnectionState());

                // Subscribe changes to MessageHub
                subscription = messageHub.Subscribe<ConnectionState>(access => 
                {
                    handler?.Invoke(this, access);
                });                            
            }
            // Unsubscribes the last token stored, even when other handlers remain.
            remove
            {
                handler -= value;
                messageHub.Unsubscribe(subscription);
            }
        }
    }
}
