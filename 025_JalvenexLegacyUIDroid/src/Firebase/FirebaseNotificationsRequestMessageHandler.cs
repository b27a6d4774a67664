/*
 * Turns incoming Firebase notification messages into Android system notifications, acting only on
 * those for the Cases channel. HandleImp parses the payload and filters by channel.
 * SendCasesNotification records the notification with the shared NotificationService, makes sure
 * the Android channel exists, builds a tap intent to the shell activity carrying the whole
 * payload, and posts it through SendAndroidNotification. The context is held weakly, so the
 * handler does not keep it alive.
 */
using System;
using Android.Content;
using Android.Media;
using Android.Net;
using Jalvenex.LegacyUI.Droid.UserResponse;
using Jalvenex.Shared.Notifications.Firebase;
using PlatformSDK.Core.Messaging;
using PlatformSDK.Core.Notifications;
using PlatformSDK.Droid.Extensions;
using Jalvenex.Shared.Notifications;
using Android.App;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Android.OS;
using PlatformSDK.Core.Extensions;
using Feature.CommentsStream.Droid;

namespace Jalvenex.LegacyUI.Droid.Firebase
{
    public class FirebaseNotificationsRequestMessageHandler : MessageHandlerBase<FirebaseNotificationRequestMessage>
    {
        private readonly WeakReferenceEx<Context> weakContext;

        private Context Context => weakContext.Value;

        public FirebaseNotificationsRequestMessageHandler(Context context)
        {
            weakContext = WeakReferenceEx.Create(context);
        }

        protected override void HandleImp(FirebaseNotificationRequestMessage message)
        {
            // There are three gates, in order: the payload must parse, its Channel text must name
            // a NotificationChannel member (Enum.TryParse, case-sensitive here), and that member
            // must be Cases. Any other message is dropped without a trace.
            if (NotificationParser.TryParse(message.Payload, out var notification)
                && Enum.TryParse(notification.Channel, out Jalvenex.Shared.Notifications.NotificationChannel channel)
                && channel == Jalvenex.Shared.Notifications.NotificationChannel.Cases)
            {
                SendCasesNotification(message, notification);
            }
        }

        /// <summary>
        /// These resource ids are resolved to strings through the context when used, for the single
        /// channel that case notifications go to.
        /// </summary>
        private int CaseChannelIdRes => Resource.String.default_notification_channel_id;
        private int CaseChannelNameRes => Resource.String.default_notification_channel_name;
        private int CaseChannelDescRes => Resource.String.default_channel_description;

        /// <summary>
        /// Logs the notification as unread and shows it on the Cases channel, one per case; tapping
        /// it opens the shell with the payload.
        /// </summary>
        private void SendCasesNotification(FirebaseNotificationRequestMessage message, PlatformSDK.Core.Notifications.Notification notification)
        {
            // The notification is recorded before anything is shown, so the service learns of it
            // even if posting fails later.
            Jalvenex.Shared.DependencyInjection.Dependency.Resolve<NotificationService>().NotificationReceived(notification);
            // On Android 8+ a notification posted to a channel that does not exist is not shown,
            // so the channel is set up first.
            SetupAndroidNotificationChannel(CaseChannelIdRes, CaseChannelNameRes, CaseChannelDescRes);

            var intent = new Intent(Context, typeof(Shell.ShellActivity));
            // Every payload key/value becomes an intent extra, so the shell receives the same data
            // the parser saw.
            foreach (var item in message.Payload)
                intent.PutExtra(item.Key, item.Value);
            // The case id as request code: one PendingIntent (and payload) per case's notification.
            var caseId = ((Jalvenex.Shared.Cases.Notifications.CaseNotification)notification).CaseId;
            // UpdateCurrent replaces the extras of an existing PendingIntent for the same case
            // with this payload. Immutable marks it as unchangeable by the receiver, and Android
            // 12+ demands that either Immutable or Mutable be given.
            var pendingIntent = PendingIntent.GetActivity(Context, caseId, intent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);
            SendAndroidNotification(CaseChannelIdRes, caseId, message.Title, message.Body, pendingIntent);
        }

        private void SendAndroidNotification(int channelIdRes, int notificationId, string title, string body, PendingIntent intent)
        {
            int androidRedColorId = Resource.Color.foresee_red;

            var channelId = Context.GetString(channelIdRes);
            var androidRedColor = ContextCompat.GetColor(Context, androidRedColorId);

            // Auto-cancel removes the notification once it is tapped; the color tints the small
            // icon.
            var notificationBuilder = new NotificationCompat.Builder(Context, channelId)
                .SetAutoCancel(true)
                .SetContentIntent(intent)
                .SetContentTitle(title)
                .SetContentText(body)
                .SetSmallIcon(Resource.Drawable.ic_stat_foresee_24px)
                .SetColor(androidRedColor);

            var notificationManager = (NotificationManager)Context.GetSystemService(Context.NotificationService);
            notificationManager.Notify(notificationId, notificationBuilder.Build());
        }

        private void SetupAndroidNotificationChannel(int idRes, int nameRes, int descRes)
        {
            // Notification channels exist only from API 26; older versions skip this step and post
            // without a channel.
            if ((int)Build.VERSION.SdkInt >= 26)
            {
                var manager = (NotificationManager)Context.GetSystemService(Context.NotificationService);
                // The channel is created only while the app has no channels at all; if any channel
                // already exists, nothing is created here.
                if (manager.NotificationChannels.Count == 0)
                {
                    var id = Context.GetString(idRes);
                    var name = Context.GetString(nameRes);
                    var description = Context.GetString(descRes);
                    var channel = new Android.App.NotificationChannel(id, name, NotificationImportance.Default);
                    var alarmSound = RingtoneManager.GetDefaultUri(RingtoneType.Notification);

                    channel.Description = description;
                    // This uses the default notification sound with no explicit audio attributes.
                    channel.SetSound(alarmSound, null);
                    channel.SetShowBadge(true);
                    channel.EnableLights(true);
                    manager.CreateNotificationChannel(channel);
                }
            }
        }
    }
}
