/*
 * Immutable notification holding its channel name and an untyped extras object, both set at
 * construction.
 */
namespace PlatformSDK.Core.Notifications
{
    public class Notification
    {
        public string Channel { get; }
        public object Extras { get; }

        public Notification(string channel, object extras)
        {
            Channel = channel;
            Extras = extras;
        }
    }
}
