// Stand-in for Firebase Cloud Messaging handing a push message to the app, as Android does: the
// app's service whose [IntentFilter] names com.google.firebase.MESSAGING_EVENT is made once (the
// application started first; the service attached and created on the main thread) and gets each
// message in OnMessageReceived off the main thread. With no such service the message is dropped.
using System.Reflection;
using Android.App;
using Firebase.Messaging;

namespace Android.Host
{
    public static partial class Launcher
    {
        const string MessagingEvent = "com.google.firebase.MESSAGING_EVENT";
        static FirebaseMessagingService? messagingService;

        /// <summary>Delivers a push message (notification title and body, data) to the app's messaging
        /// service; the task ends once the service has handled it.</summary>
        public static Task DeliverPush(string? title, string? body, IDictionary<string, string> data)
        {
            var type = AppAssemblies.SelectMany(Types).FirstOrDefault(t => typeof(FirebaseMessagingService).IsAssignableFrom(t) && !t.IsAbstract
                && t.GetCustomAttributes<IntentFilterAttribute>(false).Any(f => f.Actions.Contains(MessagingEvent)));
            if (type == null) return Task.CompletedTask;
            StartApplication();
            var service = MainThread.RunAndWait(() => {
                if (messagingService == null) {
                    var created = (FirebaseMessagingService)Activator.CreateInstance(type)!;
                    created.Attach();
                    created.OnCreate();
                    messagingService = created;
                }
                return messagingService;
            });
            var message = new RemoteMessage(title, body, data);
            return Task.Run(() => service.OnMessageReceived(message));
        }
    }
}
