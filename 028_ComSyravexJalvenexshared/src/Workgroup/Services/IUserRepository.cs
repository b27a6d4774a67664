/*
 * Gives .NET code access to a Java user repository whose only exposed operation clears the user.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;


namespace Com.Syravex.Jalvenex_shared.Workgroup.Services;

[Register("com/syravex/jalvenex_shared/workgroup/services/UserRepository", "", "Com.Syravex.Jalvenex_shared.Workgroup.Services.IUserRepositoryInvoker")]
public interface IUserRepository : Android.Runtime.IJavaObject, System.IDisposable, IJavaPeerable
{
    /// <summary>
    /// The signature ()V means the method takes no arguments and returns nothing, so callers get no
    /// sign of success.
    /// </summary>
    [Register("clearUser", "()V", "GetClearUserHandler:Com.Syravex.Jalvenex_shared.Workgroup.Services.IUserRepositoryInvoker, JalvenexSharedKotlinAndroidBinding")]
    void ClearUser();
}
