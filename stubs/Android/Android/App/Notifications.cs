// Stand-in for Mono.Android's notification pieces (Android.App.Notification, NotificationManager,
// NotificationChannel, NotificationImportance, PendingIntent (GetActivity, handing back the one
// already made for the same request code and an equal intent, as Android does; Send);
// Android.Media.RingtoneManager; AndroidX.Core.App NotificationCompat.Builder and
// NotificationManagerCompat): the one
// notification manager of the device keeps the notifications posted (by id, a newer one replacing
// an older) and the channels created; notifications are enabled.
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    /// <summary>
    /// Notifications are only recorded here and nothing is shown: a single shared
    /// NotificationManager keeps each posted notification under its id and each channel created,
    /// NotificationCompat.Builder copies its settings into a new Notification on Build, and a
    /// PendingIntent made by GetActivity starts its intent through its context when sent.
    /// </summary>
    public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }

    [Register("android/app/Notification", DoNotGenerateAcw = true)]
    public sealed class Notification : Java.Lang.Object
    {
        internal Notification() { }
        public string? ChannelId { get; internal set; }
        public string? Title { get; internal set; }
        public string? Text { get; internal set; }
        public int SmallIcon { get; internal set; }
        public int Color { get; internal set; }
        public bool AutoCancel { get; internal set; }
        public PendingIntent? ContentIntent { get; internal set; }
    }

    [Flags]
    public enum PendingIntentFlags { OneShot = 0x40000000, NoCreate = 0x20000000, CancelCurrent = 0x10000000, UpdateCurrent = 0x08000000, Immutable = 0x04000000 }

    /// <summary>The intent a notification starts when tapped; Send starts it as the system would.</summary>
    [Register("android/app/PendingIntent", DoNotGenerateAcw = true)]
    public sealed class PendingIntent : Java.Lang.Object
    {
        static readonly List<PendingIntent> made = new();
        int requestCode;

        PendingIntent() { }
        public Context? Context { get; private set; }
        public Intent? Intent { get; private set; }

        /// <summary>The same request code and an equal intent (component, action, data; not extras) give
        /// back the one already made; with UpdateCurrent its intent becomes the new one.</summary>
        public static PendingIntent GetActivity(Context? context, int requestCode, Intent? intent, PendingIntentFlags flags)
        {
            lock (made)
            {
                // Only component, action and data are compared, where Android also compares type
                // and categories; NoCreate, OneShot and CancelCurrent are ignored, so this never
                // returns null, unlike Android with NoCreate.
                var existing = made.Find(p => p.requestCode == requestCode && p.Intent?.ComponentType == intent?.ComponentType
                    && p.Intent?.Action == intent?.Action && p.Intent?.Data?.ToString() == intent?.Data?.ToString());
                if (existing == null)
                    made.Add(existing = new() { Context = context, Intent = intent, requestCode = requestCode });
                else if (flags.HasFlag(PendingIntentFlags.UpdateCurrent))
                    existing.Intent = intent;
                return existing;
            }
        }
        public void Send() => Context?.StartActivity(Intent!);
    }

    [Register("android/app/NotificationChannel", DoNotGenerateAcw = true)]
    public sealed class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string? Description { get; set; }
        public Android.Net.Uri? Sound { get; private set; }
        public bool CanShowBadge { get; private set; }
        public bool ShouldShowLights { get; private set; }
        public void SetSound(Android.Net.Uri? sound, Java.Lang.Object? audioAttributes) => Sound = sound;
        public void SetShowBadge(bool showBadge) => CanShowBadge = showBadge;
        public void EnableLights(bool lights) => ShouldShowLights = lights;
    }

    [Register("android/app/NotificationManager", DoNotGenerateAcw = true)]
    public sealed class NotificationManager : Java.Lang.Object
    {
        internal static NotificationManager Instance { get; } = new();
        readonly Dictionary<int, Notification> posted = new();
        readonly List<NotificationChannel> channels = new();

        NotificationManager() { }

        /// <summary>The notifications shown, by id.</summary>
        public IReadOnlyDictionary<int, Notification> Posted { get { lock (posted) return new Dictionary<int, Notification>(posted); } }

        public IList<NotificationChannel> NotificationChannels { get { lock (channels) return channels.ToList(); } }

        public void Notify(int id, Notification notification) { lock (posted) posted[id] = notification; }

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            // A channel whose id already exists is ignored whole, whereas Android updates its name
            // and description.
            lock (channels) if (!channels.Any(c => c.Id == channel.Id)) channels.Add(channel);
        }
    }
}

namespace Android.Media
{
    [Register("android/media/RingtoneManager", DoNotGenerateAcw = true)]
    public sealed class RingtoneManager : Java.Lang.Object
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type) =>
            Android.Net.Uri.Parse("content://settings/system/" + type.ToString().ToLowerInvariant() + "_sound");
    }
}

namespace AndroidX.Core.App
{
    using Android.App;

    [Register("androidx/core/app/NotificationCompat", DoNotGenerateAcw = true)]
    public class NotificationCompat : Java.Lang.Object
    {
        [Register("androidx/core/app/NotificationCompat$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new();

            public Builder(Context context, string channelId) { n.ChannelId = channelId; }

            public Builder SetAutoCancel(bool autoCancel) { n.AutoCancel = autoCancel; return this; }
            public Builder SetContentIntent(PendingIntent? intent) { n.ContentIntent = intent; return this; }
            public Builder SetContentTitle(string? title) { n.Title = title; return this; }
            public Builder SetContentText(string? text) { n.Text = text; return this; }
            public Builder SetSmallIcon(int icon) { n.SmallIcon = icon; return this; }
            public Builder SetColor(int argb) { n.Color = argb; return this; }

            public Notification Build() => new()
            {
                ChannelId = n.ChannelId, Title = n.Title, Text = n.Text, SmallIcon = n.SmallIcon,
                Color = n.Color, AutoCancel = n.AutoCancel, ContentIntent = n.ContentIntent
            };
        }
    }

    [Register("androidx/core/app/NotificationManagerCompat", DoNotGenerateAcw = true)]
    public sealed class NotificationManagerCompat : Java.Lang.Object
    {
        NotificationManagerCompat() { }
        public static NotificationManagerCompat From(Context context) => new();
        /// <summary>The user has not turned the app's notifications off on this device.</summary>
        public bool AreNotificationsEnabled() => true;
    }
}
