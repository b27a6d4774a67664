// Stand-in for the Kotlin module's SurveyManagementAuthProxy (com/syravex/dakshaandroid/auth/
// SurveyManagementAuthProxy).getAccessToken(Function3): the sign-in side of the module. It hands
// the callback (token, error type, message): the access token the app stored in SetupKt's secure
// storage under "SurveyManagementAccessTokenKey" (the JSON of its AuthResponse), or no token with
// the error type AccessTokenNotFound (the numbering of the shared ExceptionType: None = 0,
// AccessTokenNotFound = 1). An expired stored token is first refreshed (TokenRefreshSide). It also
// sends the sign-in and refresh grants to the server and stores their answer (RequestToken,
// StoreTokens).
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Nodes;
using Android.Content;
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

        /// <summary>Posts a grant to the token endpoint of the server at the app's configured address
        /// (the "BaseURL" of the "SharedPreferencesConfigurator" preferences): its answer, or null
        /// when the server refuses it.</summary>
        internal static JsonNode? RequestToken(Context context, object grant)
        {
            var baseUrl = context.GetSharedPreferences("SharedPreferencesConfigurator", FileCreationMode.Private)!.GetString("BaseURL", null);
            using var http = new HttpClient(new Xamarin.Android.Net.AndroidClientHandler());
            return Task.Run(async () => {
                using var r = await http.PostAsJsonAsync(baseUrl + "/api/access/token", grant);
                return r.IsSuccessStatusCode ? JsonNode.Parse(await r.Content.ReadAsStringAsync()) : null;
            }).GetAwaiter().GetResult();
        }

        /// <summary>Puts the server's answer into the stored sign-in response (the app's AuthResponse
        /// JSON) and stores it where the proxy reads it.</summary>
        internal static void StoreTokens(JsonObject stored, JsonNode answer)
        {
            stored["AccessToken"] = (string?)answer["accessToken"];
            stored["RefreshToken"] = (string?)answer["refreshToken"];
            stored["ExpirationDate"] = DateTimeOffset.Now.AddMinutes((long)answer["expireTimeInMinutes"]!);
            SecureStorageSide.Open(SetupKtSide.SecureStoreName).Set(AccessTokenKey, stored.ToJsonString());
        }
    }
}
