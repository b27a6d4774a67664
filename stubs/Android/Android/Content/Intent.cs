// Stand-in for Mono.Android's Android.Content.Intent: the activity to start and its extras (also as
// a Bundle, null when there are none).
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/Intent", DoNotGenerateAcw = true)]
    public partial class Intent : Java.Lang.Object
    {
        readonly Dictionary<string, object?> extras = new();

        public Intent() { }
        public Intent(Context packageContext, Type type) { PackageContext = packageContext; ComponentType = type; }

        public Context? PackageContext { get; }
        /// <summary>The activity class the intent names.</summary>
        public Type? ComponentType { get; }

        public Intent PutExtra(string name, string? value) { extras[name] = value; return this; }
        public string? GetStringExtra(string name) => extras.TryGetValue(name, out var v) ? v as string : null;
        public Android.OS.Bundle? Extras => extras.Count == 0 ? null : extras.Aggregate(new Android.OS.Bundle(), (b, e) => { b.PutString(e.Key, e.Value as string); return b; });
    }
}
