/*
 * Immutable pairing of a channel name with an untyped entity object, both set at construction.
 */
namespace PlatformSDK.Core.Notifications
{
    public class NotifiableEntity
    {
        public string Channel { get; }
        public object Entity { get; }

        public NotifiableEntity(string channel, object entity)
        {
            Channel = channel;
            Entity = entity;
        }
    }
}
