/*
 * Keeps a three-slot history of app versions in runtime settings and turns it into display text.
 * SetupVersionHistory compares the running version with the stored current one. When they differ,
 * it shifts each slot down by one. AppVersionHistory reads the same three keys back, newest first.
 * Both resolve RuntimeConfigurator through the dependency container, so it must be registered
 * before either is used.
 */
using Jalvenex.Shared.DependencyInjection;

using Microsoft.Maui.ApplicationModel;

using PlatformSDK.Core.Config;

namespace Jalvenex.Shared.Utils;

public static class AppVersionUtil
{
    public const string currentVersionKey = "CurrentVersion";
    public const string previousVersionKey = "PreviousVersion";
    public const string previousPreviousVersionKey = "PreviousPreviousVersion";

    /// <summary>
    /// Version and build combined, e.g. "2.3 (145)"; this exact string is what gets stored and
    /// compared.
    /// </summary>
    public static string AppVersionFormatted => AppInfo.VersionString + " (" + AppInfo.BuildString + ")";

    public static string AppVersionHistory
    {
        get
        {
            var runtimeConfigurator = Dependency.Resolve<RuntimeConfigurator>();
            string storedCurrentVersion = runtimeConfigurator.GetSetting(currentVersionKey);
            string previousVersion = runtimeConfigurator.GetSetting(previousVersionKey);
            string previousPreviousVersion = runtimeConfigurator.GetSetting(previousPreviousVersionKey);

            // Joins the slots newest first with an arrow line between them and omits empty slots,
            // e.g. "2.3 (145)\n↑\n2.2 (140)".
            string versionHistory = storedCurrentVersion + (string.IsNullOrEmpty(previousVersion) ? "" : "\n↑\n" + previousVersion) +
                                    (string.IsNullOrEmpty(previousPreviousVersion) ? "" : "\n↑\n" + previousPreviousVersion);
            return versionHistory;
        }
    }

    public static void SetupVersionHistory()
    {
        var runtimeConfigurator = Dependency.Resolve<RuntimeConfigurator>();
        string storedCurrentVersion = runtimeConfigurator.GetSetting(currentVersionKey);
        string previousVersion = runtimeConfigurator.GetSetting(previousVersionKey);
        string currentVersion = AppVersionFormatted;

        // Runs only on a version change, so repeated launches of the same build leave the history
        // untouched.
        if (currentVersion != storedCurrentVersion)
        {
            // The oldest slot takes the old previous value, so whatever it held before is
            // discarded.
            runtimeConfigurator.SetSetting(previousPreviousVersionKey, previousVersion);
            runtimeConfigurator.SetSetting(previousVersionKey, storedCurrentVersion);
            runtimeConfigurator.SetSetting(currentVersionKey, currentVersion);
        }
    }
}
