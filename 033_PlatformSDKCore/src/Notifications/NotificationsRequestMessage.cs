/*
 * Immutable message requesting a NotificationAction on a channel; the constructor takes the action
 * before the channel.
 */
namespace PlatformSDK.Core.Notifications
{
    public class NotificationsRequestMessage
    {
        public string Channel { get; }
        public NotificationAction Action { get; }

        public NotificationsRequestMessage(NotificationAction action,  string channel)
        {
            Action = action;
            Channel = channel;
        }
    }
}
