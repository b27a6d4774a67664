/*
 * Gives .NET code access to a Java connectivity check that returns a yes-or-no answer.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;

namespace Com.Syravex.Jalvenex_shared.Services;

[Register("com/syravex/jalvenex_shared/services/NetworkConnection", "", "Com.Syravex.Jalvenex_shared.Services.INetworkConnectionInvoker")]
public interface INetworkConnection : Android.Runtime.IJavaObject, System.IDisposable, IJavaPeerable
{
    /// <summary>
    /// The JNI signature ()Z returns a Java boolean, which maps directly to bool without wrapping
    /// it in an object.
    /// </summary>
    [Register("canConnectToNetwork", "()Z", "GetCanConnectToNetworkHandler:Com.Syravex.Jalvenex_shared.Services.INetworkConnectionInvoker, JalvenexSharedKotlinAndroidBinding")]
    bool CanConnectToNetwork();
}
