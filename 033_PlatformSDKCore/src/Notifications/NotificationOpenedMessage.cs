/*
 * Message wrapping a Notification that was opened; the notification can only be set through the
 * constructor.
 */
namespace PlatformSDK.Core.Notifications
{
    public class NotificationOpenedMessage
    {
        public Notification Notification { get; }

        public NotificationOpenedMessage(Notification notification)
        {
            this.Notification = notification;
        }
    }
}
