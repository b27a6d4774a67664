// Stands in for Microsoft.Maui.Essentials' ApplicationModel (Platform, AppInfo, Browser); the
// package's plain .NET build has no Platform.Init(Application). Takes the Android host's types as
// object/Array so that it needs no Android stand-in; AppInfo reads the package's version from the
// AndroidManifest.xml beside the program, as Android reports it.
using System.Reflection;
using System.Xml.Linq;

namespace Microsoft.Maui.ApplicationModel;

public static class Platform
{
    /// <summary>The application that Essentials works for: nothing here needs it.</summary>
    public static void Init(object application) { }

    /// <summary>Essentials asks for no permission here, so there is no pending request to complete.</summary>
    public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Array grantResults) { }
}

public static class AppInfo
{
    private static Version Version =>
        (Assembly.GetEntryAssembly() ?? typeof(AppInfo).Assembly).GetName().Version ?? new Version(1, 0);

    /// <summary>The installed package's AndroidManifest.xml beside the program, as Android reads it (null when none).</summary>
    private static readonly XElement? Manifest = File.Exists(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml"))
        ? XDocument.Load(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml")).Root : null;

    private static string? FromManifest(string name) =>
        (string?)Manifest?.Attribute(XName.Get(name, "http://schemas.android.com/apk/res/android"));

    /// <summary>The app's version: the manifest's android:versionName, else the entry assembly's major.minor.build.</summary>
    public static string VersionString => FromManifest("versionName") ?? Version.ToString(3);

    /// <summary>The app's build number: the manifest's android:versionCode, else the entry assembly's revision.</summary>
    public static string BuildString => FromManifest("versionCode") ?? Math.Max(Version.Revision, 0).ToString();
}

public enum BrowserLaunchMode { SystemPreferred = 0, External = 1 }

public static class Browser
{
    /// <summary>Hands the address to the host: there is no browser, so it is written to stdout.</summary>
    public static Task<bool> OpenAsync(string uri, BrowserLaunchMode launchMode)
    {
        var address = new Uri(uri);
        Console.WriteLine($"Browser ({launchMode}): {address.AbsoluteUri}");
        return Task.FromResult(true);
    }
}
