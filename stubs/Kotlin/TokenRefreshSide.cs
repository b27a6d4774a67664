// Stand-in for the Kotlin module's token refresh behind SurveyManagementAuthProxy.getAccessToken:
// when the stored access token's expiry has passed it asks the server at the app's configured
// address (the "BaseURL" of the "SharedPreferencesConfigurator" preferences) for a new one with the
// refresh grant and stores the answer where the proxy reads it. When the server refuses the
// refresh token it drops the stored tokens and reports RefreshTokenExpired (6 in the shared
// ExceptionType numbering). One caller refreshes at a time: one that waited reads what was stored.
using System.Text.Json.Nodes;

namespace KotlinModule
{
    internal static class TokenRefreshSide
    {
        internal const int RefreshTokenExpired = 6;
        static readonly object gate = new();

        /// <summary>The stored access token, refreshed when expired; or null with the error code.</summary>
        internal static (string? Token, int Error) FreshAccessToken()
        {
            lock (gate) {
                var json = SetupKtSide.SecureValue(AuthProxySide.AccessTokenKey);
                var token = AuthProxySide.StoredAccessToken();
                if (token == null || JsonNode.Parse(json!) is not JsonObject stored
                    || !DateTimeOffset.TryParse((string?)stored["ExpirationDate"], out var expires) || expires > DateTimeOffset.Now)
                    return (token, 0);
                var answer = AuthProxySide.RequestToken(Android.App.Application.Context,
                    new { grantType = "refresh_token", refreshToken = (string?)stored["RefreshToken"] });
                if (answer == null) {
                    SecureStorageSide.Open(SetupKtSide.SecureStoreName).Remove(AuthProxySide.AccessTokenKey);
                    return (null, RefreshTokenExpired);
                }
                AuthProxySide.StoreTokens(stored, answer);
                return ((string?)answer["accessToken"], 0);
            }
        }
    }
}
