// Stand-in for the Kotlin module's token refresh behind SurveyManagementAuthProxy.getAccessToken:
// when the stored access token's expiry has passed it asks the server at the app's configured
// address (the "BaseURL" of the "SharedPreferencesConfigurator" preferences) for a new one with the
// refresh grant and stores the answer where the proxy reads it. When the server refuses the
// refresh token it drops the stored tokens and reports RefreshTokenExpired (6 in the shared
// ExceptionType numbering).
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Android.Content;

namespace KotlinModule
{
    internal static class TokenRefreshSide
    {
        internal const int RefreshTokenExpired = 6;

        /// <summary>The stored access token, refreshed when expired; or null with the error code.</summary>
        internal static (string? Token, int Error) FreshAccessToken()
        {
            var json = SetupKtSide.SecureValue(AuthProxySide.AccessTokenKey);
            var token = AuthProxySide.StoredAccessToken();
            if (token == null || JsonNode.Parse(json!) is not JsonObject stored
                || !DateTimeOffset.TryParse((string?)stored["ExpirationDate"], out var expires) || expires > DateTimeOffset.Now)
                return (token, 0);
            var baseUrl = Android.App.Application.Context.GetSharedPreferences("SharedPreferencesConfigurator", FileCreationMode.Private)!.GetString("BaseURL", null);
            using var http = new HttpClient(new Xamarin.Android.Net.AndroidClientHandler());
            var answer = Task.Run(async () => {
                using var r = await http.PostAsJsonAsync(baseUrl + "/api/access/token", new { grantType = "refresh_token", refreshToken = (string?)stored["RefreshToken"] });
                return r.IsSuccessStatusCode ? JsonNode.Parse(await r.Content.ReadAsStringAsync()) : null;
            }).GetAwaiter().GetResult();
            var storage = SecureStorageSide.Open(SetupKtSide.SecureStoreName);
            if (answer == null) {
                storage.Remove(AuthProxySide.AccessTokenKey);
                return (null, RefreshTokenExpired);
            }
            stored["AccessToken"] = (string?)answer["accessToken"];
            stored["RefreshToken"] = (string?)answer["refreshToken"];
            stored["ExpirationDate"] = DateTimeOffset.Now.AddMinutes((long)answer["expireTimeInMinutes"]!);
            storage.Set(AuthProxySide.AccessTokenKey, stored.ToJsonString());
            return ((string?)answer["accessToken"], 0);
        }
    }
}
