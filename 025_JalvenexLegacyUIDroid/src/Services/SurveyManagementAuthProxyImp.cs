/*
 * Wraps a bound Kotlin token provider, whose result comes back through a callback, as a
 * Task<string>. The Kotlin proxy is created on first use and reused. Each call passes a fresh
 * callback that hands the token, error code and message to AuthenticationHelper together with that
 * call's TaskCompletionSource.
 */
using System;
using System.Threading.Tasks;
using Jalvenex.Shared.Auth;
using Java.Interop;
using Kotlin.Jvm.Functions;

namespace Jalvenex.LegacyUI.Droid.Services
{
    public class SurveyManagementAuthProxyImp : SurveyManagementAuthProxy
    {
        private readonly Lazy<JalvenexAndroidBinding.Auth.SurveyManagementAuthProxy> kotlinProxy = 
            new Lazy<JalvenexAndroidBinding.Auth.SurveyManagementAuthProxy>(() => new JalvenexAndroidBinding.Auth.SurveyManagementAuthProxy());
        
        private Lazy<JalvenexAndroidBinding.Auth.SurveyManagementAuthProxy> KotlinProxy => kotlinProxy;
        
        public Task<string> GetAccessTokenAsync()
        {
            var tcs = new TaskCompletionSource<string>();
            KotlinProxy.Value.GetAccessToken(new TokenCallback((token, errorType, errorMessage) => 
            {
                AuthenticationHelper.HandleAccessTokenResponse(token, errorType, errorMessage, tcs);
            }));
            // The task finishes only when the Kotlin side invokes the callback and the helper
            // completes the source.
            return tcs.Task;
        }

        private class TokenCallback : Java.Lang.Object, IFunction3
        {
            private Action<string, int, string> callback;

            public TokenCallback(Action<string, int, string> callback)
            {
                this.callback = callback;
            }

            /// <summary>
            /// Called by the Kotlin side with the token (or null), the error code (an
            /// ExceptionType value, None when the token is there) and the error message.
            /// </summary>
            public Java.Lang.Object Invoke(Java.Lang.Object p0, Java.Lang.Object p1, Java.Lang.Object p2)
            {
                // A missing or non-Integer error code counts as ExceptionType.None; a null token
                // or message stays null.
                var errorType = p1 is Java.Lang.Integer code ? code.IntValue() : (int)ExceptionType.None;
                callback(p0?.ToString(), errorType, p2?.ToString());
                // Null stands for Kotlin's Unit return.
                return null;
            }
        }
    }
}
