/*
 * Declares the Java user-session contract as a managed interface. It has read-only getters for
 * identity, workgroup, server and consent values, two settable properties and two void methods.
 * Each accessor carries its own Register attribute, so the getter and setter of one property map
 * to two separate Java methods. Java boolean, long and String appear as bool, long and string. The
 * interface itself enforces no order between Start, SetUser and the getters.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Auth.Domain
{
    [Register("com/syravex/jalvenex_shared/auth/domain/UserSession", "", "Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker")]
    public interface IUserSession : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The JNI signature ()Z marks a Java boolean result, which appears here as bool.
        /// </summary>
        bool AllowsAnalytics
        {
            [Register("getAllowsAnalytics", "()Z", "GetGetAllowsAnalyticsHandler:Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
            get;
        }

        bool AllowsCrashlytics
        {
            [Register("getAllowsCrashlytics", "()Z", "GetGetAllowsCrashlyticsHandler:Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
            get;
        }

        /// <summary>
        /// Readable and writable: get maps to getBaseUrl, and set maps to setBaseUrl with the
        /// signature (Ljava/lang/String;)V.
        /// </summary>
        string BaseUrl
        {
            [Register("getBaseUrl", "()Ljava/lang/String;", "GetGetBaseUrlHandler:Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
            get;
            [Register("setBaseUrl", "(Ljava/lang/String;)V", "GetSetBaseUrl_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
            set;
        }

        string DatabaseName
        {
            [Register("getDatabaseName", "()Ljava/lang/String;", "GetGetDatabaseNameHandler:Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
            get;
        }

        string EmailDomain
        {
            [Register("getEmailDomain", "()Ljava/lang/String;", "GetGetEmailDomainHandler:Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
            get;
        }

        string HostName
        {
            [Register("getHostName", "()Ljava/lang/String;", "GetGetHostNameHandler:Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
            get;
        }

        bool NeedsSelectWorkgroup
        {
            [Register("getNeedsSelectWorkgroup", "()Z", "GetGetNeedsSelectWorkgroupHandler:Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
            get;
        }

        /// <summary>
        /// This is one of only two properties with a setter, so .NET code can write this flag as
        /// well as read it.
        /// </summary>
        bool RefreshTokenExpired
        {
            [Register("getRefreshTokenExpired", "()Z", "GetGetRefreshTokenExpiredHandler:Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
            get;
            [Register("setRefreshTokenExpired", "(Z)V", "GetSetRefreshTokenExpired_ZHandler:Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
            set;
        }

        string UserEmail
        {
            [Register("getUserEmail", "()Ljava/lang/String;", "GetGetUserEmailHandler:Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
            get;
        }

        /// <summary>
        /// ()J marks a Java long, so the value is a 64-bit integer exactly as in .NET.
        /// </summary>
        long UserId
        {
            [Register("getUserId", "()J", "GetGetUserIdHandler:Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
            get;
        }

        string UserInitials
        {
            [Register("getUserInitials", "()Ljava/lang/String;", "GetGetUserInitialsHandler:Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
            get;
        }

        /// <summary>
        /// Uses the same Java method name, getUsername, as ILoginSession.Username, but the two are
        /// separate interfaces bound to different Java types.
        /// </summary>
        string Username
        {
            [Register("getUsername", "()Ljava/lang/String;", "GetGetUsernameHandler:Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
            get;
        }

        long WorkgroupId
        {
            [Register("getWorkgroupId", "()J", "GetGetWorkgroupIdHandler:Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
            get;
        }

        string WorkgroupName
        {
            [Register("getWorkgroupName", "()Ljava/lang/String;", "GetGetWorkgroupNameHandler:Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
            get;
        }

        /// <summary>
        /// Sets three values in one call. UserId, Username and UserEmail are the matching getters,
        /// though this interface does not guarantee that they return these arguments.
        /// </summary>
        [Register("setUser", "(JLjava/lang/String;Ljava/lang/String;)V", "GetSetUser_JLjava_lang_String_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
        void SetUser(long userId, string username, string email);

        /// <summary>
        /// Takes a token string and returns nothing, so any outcome of starting the session has to
        /// be read through the getters afterwards.
        /// </summary>
        [Register("start", "(Ljava/lang/String;)V", "GetStart_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSessionInvoker, JalvenexSharedKotlinAndroidBinding")]
        void Start(string token);
    }
}
