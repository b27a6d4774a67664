/*
 * Declares the Java login-session contract as a managed interface whose two getters and two void
 * methods are each bound by Register to a Java method name and JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Auth.Domain
{
    [Register("com/syravex/jalvenex_shared/auth/domain/LoginSession", "", "Com.Syravex.Jalvenex_shared.Auth.Domain.ILoginSessionInvoker")]
    public interface ILoginSession : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Only a getter is registered, so .NET code can read Password but cannot assign it;
        /// SetUser is the only setter this interface offers.
        /// </summary>
        string Password
        {
            [Register("getPassword", "()Ljava/lang/String;", "GetGetPasswordHandler:Com.Syravex.Jalvenex_shared.Auth.Domain.ILoginSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
            get;
        }

        string Username
        {
            [Register("getUsername", "()Ljava/lang/String;", "GetGetUsernameHandler:Com.Syravex.Jalvenex_shared.Auth.Domain.ILoginSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
            get;
        }

        /// <summary>
        /// Takes no arguments and returns nothing, and no getter here reads the verified state
        /// back.
        /// </summary>
        [Register("setMfaVerified", "()V", "GetSetMfaVerifiedHandler:Com.Syravex.Jalvenex_shared.Auth.Domain.ILoginSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
        void SetMfaVerified();

        [Register("setUser", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetUser_Ljava_lang_String_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Auth.Domain.ILoginSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
        void SetUser(string username, string password);
    }
}
