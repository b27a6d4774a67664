/*
 * Exposes the app's version name and version code, read once from the package info at
 * construction, so both stay fixed for the service's lifetime.
 */
using Android.Content;
using Android.Content.PM;
using Android.OS;
using AndroidX.Core.Content.PM;
using Jalvenex.Shared.Services;
using PlatformSDK.Droid.Extensions;
using PlatformSDK.Droid.Services;

namespace Jalvenex.LegacyUI.Droid.Services
{
    public class AndroidPlatformVersionService : PlatformVersionService
    {
        private readonly PackageInfo packageInfo;

        public AndroidPlatformVersionService(Context context)
        {
            packageInfo = context.PackageManager.GetPackageInfo(context.PackageName, 0);
        }

        public string PublicVersion => PackageInfoVersionName;

        public string PrivateBuild => PackageInfoLongVersionCode;

        private string PackageInfoVersionName => packageInfo.VersionName;

        /// <summary>
        /// PackageInfoCompat gives the long version code on old and new API levels alike; for
        /// example, version code 1234 becomes "1234".
        /// </summary>
        private string PackageInfoLongVersionCode => PackageInfoCompat.GetLongVersionCode(packageInfo).ToString();
    }
}
