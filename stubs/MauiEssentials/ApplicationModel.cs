// Stands in for Microsoft.Maui.Essentials' ApplicationModel (Platform, AppInfo, Browser); the
// package's plain .NET build has no Platform.Init(Application). Takes the Android host's types as
// object/Array so that it needs no Android stand-in.
using System.Reflection;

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

    /// <summary>The app's version (the entry assembly's major.minor.build).</summary>
    public static string VersionString => Version.ToString(3);

    /// <summary>The app's build number (the entry assembly's revision).</summary>
    public static string BuildString => Math.Max(Version.Revision, 0).ToString();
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
