/*
 * Detects fresh installs and updates by comparing the package's version code with the one last
 * saved in a private build_version preferences file.
 */
using Android.Content;
using AndroidX.Core.Content.PM;

namespace Jalvenex.LegacyUI.Droid.Utils
{
    public class BuildVersionUtil
    {
        private const string BuildVersionFileName = "build_version";
        private const string BuildVersionNumberKey = "build_version_number";

        private ISharedPreferences prefs;

        public BuildVersionUtil(Context context)
        {
            prefs = context.GetSharedPreferences(BuildVersionFileName, FileCreationMode.Private);
        }

        public static BuildVersionUtil From(Context context)
        {
            return new BuildVersionUtil(context);
        }

        public int SavedBuildVersionNumber
        {
            get => prefs.GetInt(BuildVersionNumberKey, Global.BuildVersion.FreshInstall);

            set
            {
                var editor = prefs.Edit();
                editor.PutInt(BuildVersionNumberKey, value);
                // Commit writes synchronously, so the value is stored by the time the setter
                // returns.
                editor.Commit();
            }
        }

        public long CurrentVersionNumber(Context context)
        {
            var packageInfo = context.PackageManager.GetPackageInfo(context.PackageName, 0);
            return PackageInfoCompat.GetLongVersionCode(packageInfo);
        }

        public bool IsFreshInstall => SavedBuildVersionNumber == Global.BuildVersion.FreshInstall;

        /// <summary>
        /// On a fresh install the saved 0 differs from any non-zero version code, so this also
        /// returns true then, and IsFreshInstall is what tells the two apart. Example: saved 41 and
        /// current 42 give true.
        /// </summary>
        public bool IsUpdateInstalled(Context context)
        {
            return CurrentVersionNumber(context) != SavedBuildVersionNumber;
        }
    }
}
