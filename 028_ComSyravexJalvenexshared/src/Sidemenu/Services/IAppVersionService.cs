/*
 * Gives .NET code access to a Java service that exposes a single version string.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;

namespace Com.Syravex.Jalvenex_shared.Sidemenu.Services;

[Register("com/syravex/jalvenex_shared/sidemenu/services/AppVersionService", "", "Com.Syravex.Jalvenex_shared.Sidemenu.Services.IAppVersionServiceInvoker")]
public interface IAppVersionService : Android.Runtime.IJavaObject, System.IDisposable, IJavaPeerable
{
    /// <summary>
    /// Only a getter is registered, so AppVersion can be read through this interface but never set.
    /// </summary>
    string AppVersion
    {
        [Register("getAppVersion", "()Ljava/lang/String;", "GetGetAppVersionHandler:Com.Syravex.Jalvenex_shared.Sidemenu.Services.IAppVersionServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        get;
    }
}
