// Stand-in for Mono.Android's Android.Provider.Settings.Secure and Context.ContentResolver: the
// device's secure settings; ANDROID_ID is this device's 64-bit id (16 hex digits), made once for
// the process from the machine's name and user.
using Android.Content;
using Android.Runtime;

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";
            static readonly string androidId = Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(
                System.Text.Encoding.UTF8.GetBytes(System.Environment.MachineName + "/" + System.Environment.UserName)))[..16].ToLowerInvariant();

            public static string? GetString(ContentResolver? resolver, string? name) => name == AndroidId ? androidId : null;
        }
    }
}

namespace Android.Content
{
    [Register("android/content/ContentResolver", DoNotGenerateAcw = true)]
    public sealed class ContentResolver : Java.Lang.Object
    {
        internal static ContentResolver Instance { get; } = new();
        ContentResolver() { }
    }

    public abstract partial class Context
    {
        public virtual ContentResolver? ContentResolver => ContentResolver.Instance;
    }
}
