// Stand-in for the Kotlin module's sign-in step (its Auth/LoginView, reached through
// Root/AuthNavigation) that MainActivity runs before it shows the tabs: with no access token in
// SetupKt's secure storage it signs in against the server at the app's configured address (the
// "BaseURL" of the shared "SharedPreferencesConfigurator" preferences) with the credentials the
// host gives it (Credentials, or the JALVENEX_USER / JALVENEX_PASSWORD environment variables),
// and stores the answer where SurveyManagementAuthProxy reads it (the app's AuthResponse JSON).
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Nodes;
using Android.Content;

namespace KotlinModule
{
    public static class SignInSide
    {
        /// <summary>The user name and password the sign-in step uses (null: the environment's, if set).</summary>
        public static (string User, string Password)? Credentials { get; set; }

        static (string User, string Password)? Given =>
            Credentials ?? (Environment.GetEnvironmentVariable("JALVENEX_USER") is { Length: > 0 } u
                ? (u, Environment.GetEnvironmentVariable("JALVENEX_PASSWORD") ?? string.Empty) : null);

        /// <summary>Signs in when no access token is stored and credentials are given.</summary>
        internal static void SignInIfNeeded(Context context)
        {
            if (AuthProxySide.StoredAccessToken() != null || Given is not var (user, password)) return;
            var baseUrl = context.GetSharedPreferences("SharedPreferencesConfigurator", FileCreationMode.Private)!.GetString("BaseURL", null);
            using var http = new HttpClient(new Xamarin.Android.Net.AndroidClientHandler());
            var answer = Task.Run(async () => {
                using var r = await http.PostAsJsonAsync(baseUrl + "/api/access/token", new { grantType = "password", username = user, password });
                r.EnsureSuccessStatusCode();
                return JsonNode.Parse(await r.Content.ReadAsStringAsync())!;
            }).GetAwaiter().GetResult();
            var stored = new JsonObject {
                ["AccessToken"] = (string?)answer["accessToken"],
                ["RefreshToken"] = (string?)answer["refreshToken"],
                ["ExpirationDate"] = DateTimeOffset.Now.AddMinutes((long)answer["expireTimeInMinutes"]!),
            };
            SecureStorageSide.Open(SetupKtSide.SecureStoreName).Set(AuthProxySide.AccessTokenKey, stored.ToJsonString());
        }
    }
}
