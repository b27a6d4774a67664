// Stand-in for the Kotlin module's SurveyManagementAuthProxy (com/syravex/dakshaandroid/auth/
// SurveyManagementAuthProxy).getAccessToken(Function3): the sign-in side of the module. It hands
// the callback (token, error type, message): the access token the app stored in SetupKt's secure
// storage under "SurveyManagementAccessTokenKey" (the JSON of its AuthResponse), or no token with
// the error type AccessTokenNotFound (the numbering of the shared ExceptionType: None = 0,
// AccessTokenNotFound = 1). An expired stored token is first refreshed (TokenRefreshSide).
using System.Text.Json;
using Java.Interop;
using Kotlin.Jvm.Functions;

namespace KotlinModule
{
    public static class AuthProxySide
    {
        public const string ClassName = "com/syravex/dakshaandroid/auth/SurveyManagementAuthProxy";
        public const string AccessTokenKey = "SurveyManagementAccessTokenKey";
        const int None = 0;
        const int AccessTokenNotFound = 1;

        internal static void Register() => JavaSide.Register(ClassName, Handle);

        static object? Handle(JavaCall call)
        {
            if (call.Name != "getAccessToken" || call.Arguments[0] is not IFunction3 completion) return null;
            var (token, error) = TokenRefreshSide.FreshAccessToken();
            if (token != null)
                completion.Invoke(new Java.Lang.String(token), new Java.Lang.Integer(None), null);
            else if (error != None)
                completion.Invoke(null, new Java.Lang.Integer(error), new Java.Lang.String("Refresh Token expired"));
            else
                completion.Invoke(null, new Java.Lang.Integer(AccessTokenNotFound), new Java.Lang.String("No access token stored"));
            return null;
        }

        /// <summary>The access token in the stored sign-in response, or null.</summary>
        internal static string? StoredAccessToken()
        {
            var json = SetupKtSide.SecureValue(AccessTokenKey);
            if (string.IsNullOrEmpty(json)) return null;
            try {
                using var doc = JsonDocument.Parse(json);
                if (doc.RootElement.ValueKind == JsonValueKind.Object
                    && doc.RootElement.TryGetProperty("AccessToken", out var t) && t.ValueKind == JsonValueKind.String)
                    return string.IsNullOrEmpty(t.GetString()) ? null : t.GetString();
            } catch (JsonException) {
            }
            return null;
        }
    }
}
