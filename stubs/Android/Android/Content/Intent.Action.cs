// Stand-in for Mono.Android's Android.Content.Intent (continued) and Context.StartActivity: an
// intent naming an action and its data (ACTION_DIAL with a tel: URI), and the intents a context
// was asked to start, in order.
namespace Android.Content
{
    public partial class Intent
    {
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string? action, Android.Net.Uri? uri) { Action = action; Data = uri; }

        public string? Action { get; }
        public Android.Net.Uri? Data { get; }
    }

    public abstract partial class Context
    {
        readonly List<Intent> startedActivities = new();

        /// <summary>The intents StartActivity was given, oldest first.</summary>
        public IReadOnlyList<Intent> StartedActivities => startedActivities;

        public virtual void StartActivity(Intent intent) => startedActivities.Add(intent);
    }
}

namespace AndroidX.Fragment.App
{
    public partial class Fragment
    {
        public void StartActivity(Android.Content.Intent intent) =>
            (Activity ?? throw new InvalidOperationException($"Fragment {this} not attached to Activity")).StartActivity(intent);
    }
}
