// Stand-in for the Kotlin module's sign-in step (its Auth/LoginView, reached through
// Root/AuthNavigation) that MainActivity runs before it shows the tabs: with no access token in
// SetupKt's secure storage it signs in against the server at the app's configured address (the
// "BaseURL" of the shared "SharedPreferencesConfigurator" preferences) with the credentials the
// host gives it (Credentials, or the JALVENEX_USER / JALVENEX_PASSWORD environment variables),
// and stores the answer where SurveyManagementAuthProxy reads it (the app's AuthResponse JSON).
// A refused sign-in is reported on the console and leaves the shell not signed in (no module shown).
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
            var answer = AuthProxySide.RequestToken(context, new { grantType = "password", username = user, password });
            if (answer == null) Console.Error.WriteLine("The server refused the sign-in of " + user);
            else AuthProxySide.StoreTokens(new JsonObject(), answer);
        }
    }
}
