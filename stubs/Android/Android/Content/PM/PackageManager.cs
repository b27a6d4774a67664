// Stand-in for Mono.Android's Android.Content.PM.PackageManager / PackageInfo, Context.PackageName
// / PackageManager, and AndroidX.Core.Content.PM.PackageInfoCompat: the installed app is described
// by the AndroidManifest.xml beside the program (package, android:versionName,
// android:versionCode), else by the started application's assembly (its name and version).
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content.PM
{
    [Register("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
    public sealed class PackageInfo : Java.Lang.Object
    {
        internal PackageInfo() { }
        public string? PackageName { get; internal set; }
        public string? VersionName { get; internal set; }
        public long LongVersionCode { get; internal set; }
    }

    [Register("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
    public sealed class PackageManager : Java.Lang.Object
    {
        const string AndroidNs = "http://schemas.android.com/apk/res/android";
        /// <summary>
        /// One instance serves every context and knows only the app itself, so any other package
        /// name throws NameNotFoundException, where Android would describe any installed package.
        /// </summary>
        internal static PackageManager Instance { get; } = new();
        PackageInfo? app;

        PackageManager() { }

        /// <summary>The installed app's package; another name is not installed.</summary>
        public PackageInfo GetPackageInfo(string packageName, int flags) =>
            App.PackageName == packageName ? App : throw new NameNotFoundException(packageName);

        internal PackageInfo App => app ??= Read();

        static PackageInfo Read()
        {
            var manifest = Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml");
            if (File.Exists(manifest)) {
                var root = XDocument.Load(manifest).Root!;
                return new PackageInfo
                {
                    PackageName = (string?)root.Attribute("package"),
                    VersionName = (string?)root.Attribute(XName.Get("versionName", AndroidNs)),
                    LongVersionCode = long.TryParse((string?)root.Attribute(XName.Get("versionCode", AndroidNs)), out var code) ? code : 0
                };
            }
            // Without a manifest, the package is the lower-cased assembly name and the version
            // code is the assembly's major version; Android reads both from the installed package.
            var assembly = (Android.App.Application.Context as Java.Lang.Object)?.GetType().Assembly.GetName();
            return new PackageInfo
            {
                PackageName = assembly?.Name?.ToLowerInvariant(),
                VersionName = assembly?.Version?.ToString(3),
                LongVersionCode = assembly?.Version?.Major ?? 0
            };
        }

        [Register("android/content/pm/PackageManager$NameNotFoundException", DoNotGenerateAcw = true)]
        public sealed class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}

namespace Android.Content
{
    public abstract partial class Context
    {
        public virtual string? PackageName => PM.PackageManager.Instance.App.PackageName;
        public virtual PM.PackageManager PackageManager => PM.PackageManager.Instance;
    }
}

namespace AndroidX.Core.Content.PM
{
    public static class PackageInfoCompat
    {
        public static long GetLongVersionCode(Android.Content.PM.PackageInfo info) => info.LongVersionCode;
    }
}
