/*
 * Immutable message carrying a notification count for one channel; the constructor's count
 * argument becomes NotificationsCount.
 */
namespace PlatformSDK.Core.Notifications
{
    public class NotificationsUpdatedMessage
    {
        public int NotificationsCount { get; }
        public string Channel { get; }

        public NotificationsUpdatedMessage(int count, string channel)
        {
            NotificationsCount = count;
            Channel = channel;
        }
    }
}
