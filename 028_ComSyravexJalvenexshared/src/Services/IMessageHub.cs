/*
 * Gives .NET code access to a Java message hub whose one operation hands a message object to the
 * Java side.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;

namespace Com.Syravex.Jalvenex_shared.Services;

[Register("com/syravex/jalvenex_shared/services/MessageHub", "", "Com.Syravex.Jalvenex_shared.Services.IMessageHubInvoker")]
public interface IMessageHub : Android.Runtime.IJavaObject, System.IDisposable, IJavaPeerable
{
    /// <summary>
    /// Object here aliases Java.Lang.Object, not System.Object, so the message must be a Java-bound
    /// object.
    /// </summary>
    [Register("publish", "(Ljava/lang/Object;)V", "GetPublish_Ljava_lang_Object_Handler:Com.Syravex.Jalvenex_shared.Services.IMessageHubInvoker, JalvenexSharedKotlinAndroidBinding")]
    void Publish(Object message);
}
