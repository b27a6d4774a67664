// Stand-in for Mono.Android's Android.Content.Intent (continued): an intent naming an action and
// its data (ACTION_DIAL with a tel: URI).
namespace Android.Content
{
    public partial class Intent
    {
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string? action, Android.Net.Uri? uri) { Action = action; Data = uri; }

        public string? Action { get; }
        public Android.Net.Uri? Data { get; private set; }

        public Intent(string? action) { Action = action; }

        public Intent SetData(Android.Net.Uri? data) { Data = data; return this; }
    }
}
