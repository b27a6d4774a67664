using Android.App;
using Easy.MessageHub;
using Firebase.Messaging;
using Jalvenex.Shared.DependencyInjection;
using Jalvenex.Shared.Notifications.Firebase;

namespace Jalvenex.LegacyUI.Droid.Firebase
{
    /// <summary>
    /// Android hands each push message to this service, off the main thread. It is published on the
    /// message hub as it came; FirebaseNotificationsRequestMessageHandler stores, counts and shows it.
    /// </summary>
    [Service(Exported = false)]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class FirebaseNotificationsService : FirebaseMessagingService
    {
        public override void OnMessageReceived(RemoteMessage message)
        {
            // A data-only message has no notification part.
            var notification = message.GetNotification();
            Dependency.Resolve<IMessageHub>()
                .Publish(new FirebaseNotificationRequestMessage(notification?.Title, notification?.Body, message.Data));
        }
    }
}
