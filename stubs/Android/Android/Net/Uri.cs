// Stand-in for Mono.Android's Android.Net.Uri: a parsed URI string.
using Android.Runtime;

namespace Android.Net
{
    [Register("android/net/Uri", DoNotGenerateAcw = true)]
    public abstract class Uri : Java.Lang.Object
    {
        public static Uri Parse(string uriString) => new StringUri(uriString);
        public abstract string? Scheme { get; }

        sealed class StringUri : Uri
        {
            readonly string text;
            public StringUri(string text) { this.text = text; }
            public override string? Scheme => text.Contains(':') ? text[..text.IndexOf(':')] : null;
            public override string ToString() => text;
        }
    }
}
