/*
 * Contract to register with, and unregister from, an Easy.MessageHub message hub.
 */
using Easy.MessageHub;

namespace PlatformSDK.Core.Messaging
{
    public interface MessageHandler
    {
        void Register(IMessageHub messageHub);

        void Unregister(IMessageHub messageHub);
    }
}
