/*
 * Exposes a Java platform interface whose single read-only Name maps to the Java getName method,
 * which returns a Java String.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared
{
    [Register("com/syravex/jalvenex_shared/Platform", "", "Com.Syravex.Jalvenex_shared.IPlatformInvoker")]
    public interface IPlatform : IJavaObject, IDisposable, IJavaPeerable
    {
        string Name
        {
            [Register("getName", "()Ljava/lang/String;", "GetGetNameHandler:Com.Syravex.Jalvenex_shared.IPlatformInvoker, JalvenexSharedKotlinAndroidBinding")]
            get;
        }
    }
}
