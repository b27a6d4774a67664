// Stand-in for the Firebase bindings (Xamarin.Firebase.*): FirebaseApp and FirebaseOptions (apps
// kept per name for the process), Analytics (records the events, user id and user properties it
// is given), Crashlytics (records the exceptions, each with the custom keys set by then) and the
// instance id (a token made once per process); Messaging's service and the messages the host hands
// it (Launcher.DeliverPush).
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Firebase
{
    [Register("com/google/firebase/FirebaseOptions", DoNotGenerateAcw = true)]
    public sealed class FirebaseOptions : Java.Lang.Object
    {
        FirebaseOptions() { }

        public string? ApplicationId { get; private set; }
        public string? ApiKey { get; private set; }
        public string? DatabaseUrl { get; private set; }
        public string? ProjectId { get; private set; }

        [Register("com/google/firebase/FirebaseOptions$Builder", DoNotGenerateAcw = true)]
        public sealed class Builder : Java.Lang.Object
        {
            readonly FirebaseOptions options = new();

            public Builder SetApplicationId(string? applicationId) { options.ApplicationId = applicationId; return this; }
            public Builder SetApiKey(string? apiKey) { options.ApiKey = apiKey; return this; }
            public Builder SetDatabaseUrl(string? databaseUrl) { options.DatabaseUrl = databaseUrl; return this; }
            public Builder SetProjectId(string? projectId) { options.ProjectId = projectId; return this; }
            public FirebaseOptions Build() => options;
        }
    }

    [Register("com/google/firebase/FirebaseApp", DoNotGenerateAcw = true)]
    public sealed class FirebaseApp : Java.Lang.Object
    {
        public const string DefaultAppName = "[DEFAULT]";
        static readonly Dictionary<string, FirebaseApp> apps = new();

        FirebaseApp(string name, FirebaseOptions options) { Name = name; Options = options; }

        public string Name { get; }
        public FirebaseOptions Options { get; }

        public static IList<FirebaseApp> GetApps(Context? context)
        {
            lock (apps) return apps.Values.ToList();
        }

        /// <summary>Makes the app of that name; a second app of the same name is an error, as on Android.</summary>
        public static FirebaseApp InitializeApp(Context? context, FirebaseOptions options, string name)
        {
            lock (apps) {
                if (apps.ContainsKey(name)) throw new Java.Lang.IllegalStateException($"FirebaseApp name {name} already exists!");
                return apps[name] = new FirebaseApp(name, options);
            }
        }

        public static FirebaseApp Instance
        {
            get { lock (apps) return apps.TryGetValue(DefaultAppName, out var app) ? app : throw new Java.Lang.IllegalStateException("Default FirebaseApp is not initialized in this process."); }
        }
    }
}

namespace Firebase.Iid
{
    [Register("com/google/firebase/iid/FirebaseInstanceId", DoNotGenerateAcw = true)]
    public sealed class FirebaseInstanceId : Java.Lang.Object
    {
        static FirebaseInstanceId? instance;

        FirebaseInstanceId() { }

        /// <summary>The default app's instance id; the default app must exist.</summary>
        public static FirebaseInstanceId Instance
        {
            get { _ = FirebaseApp.Instance; return instance ??= new FirebaseInstanceId(); }
        }

        /// <summary>The messaging token of this installation (one per process).</summary>
        public string Token { get; } = Guid.NewGuid().ToString("N");
    }
}

namespace Firebase.Messaging
{
    [Register("com/google/firebase/messaging/FirebaseMessagingService", DoNotGenerateAcw = true)]
    public class FirebaseMessagingService : Android.App.Service
    {
        /// <summary>Called off the main thread for each message the host delivers.</summary>
        public virtual void OnMessageReceived(RemoteMessage message) { }
    }

    [Register("com/google/firebase/messaging/RemoteMessage", DoNotGenerateAcw = true)]
    public sealed class RemoteMessage : Java.Lang.Object
    {
        readonly Notification? notification;

        /// <summary>With no title and no body it is a data-only message (no notification part).</summary>
        internal RemoteMessage(string? title, string? body, IDictionary<string, string> data)
        {
            notification = title == null && body == null ? null : new Notification(title, body);
            Data = new Dictionary<string, string>(data);
        }

        public IDictionary<string, string> Data { get; }

        public Notification? GetNotification() => notification;

        [Register("com/google/firebase/messaging/RemoteMessage$Notification", DoNotGenerateAcw = true)]
        public sealed class Notification : Java.Lang.Object
        {
            internal Notification(string? title, string? body) { Title = title; Body = body; }

            public string? Title { get; }
            public string? Body { get; }
        }
    }
}

namespace Firebase.Analytics
{
    [Register("com/google/firebase/analytics/FirebaseAnalytics", DoNotGenerateAcw = true)]
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        static readonly FirebaseAnalytics instance = new();
        readonly List<(string name, IDictionary<string, string?> parameters)> events = new();
        readonly Dictionary<string, string?> userProperties = new();

        FirebaseAnalytics() { }

        public static FirebaseAnalytics GetInstance(Context? context) => instance;

        /// <summary>The events logged so far, oldest first, with their string parameters.</summary>
        public IReadOnlyList<(string name, IDictionary<string, string?> parameters)> LoggedEvents { get { lock (events) return events.ToList(); } }
        public IReadOnlyDictionary<string, string?> UserProperties { get { lock (userProperties) return new Dictionary<string, string?>(userProperties); } }
        public string? UserId { get; private set; }

        public void LogEvent(string name, Bundle? parameters)
        {
            var values = parameters?.KeySet().ToDictionary(k => k, k => parameters.GetString(k)) ?? new Dictionary<string, string?>();
            lock (events) events.Add((name, values));
        }

        public void SetUserId(string? id) => UserId = id;

        public void SetUserProperty(string name, string? value)
        {
            lock (userProperties) userProperties[name] = value;
        }
    }
}

namespace Firebase.Crashlytics
{
    [Register("com/google/firebase/crashlytics/FirebaseCrashlytics", DoNotGenerateAcw = true)]
    public sealed class FirebaseCrashlytics : Java.Lang.Object
    {
        readonly Dictionary<string, string?> customKeys = new();
        readonly List<(Java.Lang.Throwable exception, IReadOnlyDictionary<string, string?> keys)> exceptions = new();

        FirebaseCrashlytics() { }

        public static FirebaseCrashlytics Instance { get; } = new();

        /// <summary>The exceptions recorded so far, oldest first, each with the custom keys set when it came.</summary>
        public IReadOnlyList<(Java.Lang.Throwable exception, IReadOnlyDictionary<string, string?> keys)> RecordedExceptions { get { lock (exceptions) return exceptions.ToList(); } }

        /// <summary>Nothing is sent from here, so this is only accepted.</summary>
        public void SetCrashlyticsCollectionEnabled(bool enabled) { }

        public void SetCustomKey(string key, string? value)
        {
            lock (exceptions) customKeys[key] = value;
        }

        public void RecordException(Java.Lang.Throwable throwable)
        {
            lock (exceptions) exceptions.Add((throwable, new Dictionary<string, string?>(customKeys)));
        }
    }
}
