using System;
using System.Linq;
using PlatformSDK.Core.Config;

namespace Jalvenex.Shared.User.Session
{
    /// <summary>
    /// The one session of the app (registered as a single instance). Every value lives in the
    /// app's shared preferences through the runtime configurator, so the session outlives a
    /// restart; the base URL is the configurator's BaseURL setting that every service reads.
    /// </summary>
    public class UserSessionImp : UserSession
    {
        public const string SessionDatabaseNameKey = "SessionDatabaseNameKey";
        public const string SessionTokenKey = "SessionTokenKey";
        public const string SessionUserEmailKey = "SessionUserEmailKey";
        public const string SessionUserIdKey = "SessionUserIdKey";
        public const string SessionUsernameKey = "SessionUsernameKey";
        public const string SessionWorkgroupIdKey = "SessionWorkgroupIdKey";
        public const string SessionWorkgroupNameKey = "SessionWorkgroupNameKey";
        public const string SessionAllowsAnalyticsKey = "SessionAllowsAnalyticsKey";
        public const string SessionAllowsCrashlyticsKey = "SessionAllowsCrashlyticsKey";

        /// <summary>
        /// The value of a long that was never set (the configurator returns 0 for a missing key).
        /// </summary>
        public const long UnconfiguredLong = 0L;

        private readonly RuntimeConfigurator configurator;

        public UserSessionImp(RuntimeConfigurator configurator)
        {
            this.configurator = configurator;
        }

        public void Start(string token)
        {
            Reset();
            configurator.SetSetting(SessionTokenKey, token ?? string.Empty);
        }

        /// <summary>
        /// Forgets token, user, workgroup and database; the base URL stays for the next sign-in.
        /// </summary>
        public void Reset()
        {
            configurator.SetSetting(SessionTokenKey, string.Empty);
            SetUser(UnconfiguredLong, string.Empty, string.Empty);
            SetWorkgroup(UnconfiguredLong, string.Empty);
            SetDatabaseName(string.Empty);
        }

        public void SetBaseUrl(string baseUrl) => configurator.SetSetting(ConfigKeys.BaseUrlKey, baseUrl ?? string.Empty);

        public void SetUser(long userId, string username, string email)
        {
            configurator.SetLong(SessionUserIdKey, userId);
            configurator.SetSetting(SessionUsernameKey, username ?? string.Empty);
            configurator.SetSetting(SessionUserEmailKey, email ?? string.Empty);
        }

        public void SetWorkgroup(long workgroupId, string workgroupName)
        {
            configurator.SetLong(SessionWorkgroupIdKey, workgroupId);
            configurator.SetSetting(SessionWorkgroupNameKey, workgroupName ?? string.Empty);
        }

        public void SetDatabaseName(string databaseName) => configurator.SetSetting(SessionDatabaseNameKey, databaseName ?? string.Empty);

        public string BaseUrl => NullIfEmpty(configurator.GetSetting(ConfigKeys.BaseUrlKey));

        public string HostName =>
            Uri.TryCreate(BaseUrl, UriKind.Absolute, out var uri) ? uri.Host : null;

        public long UserId => configurator.GetLong(SessionUserIdKey);

        public string Username => NullIfEmpty(configurator.GetSetting(SessionUsernameKey));

        public string UserEmail => NullIfEmpty(configurator.GetSetting(SessionUserEmailKey));

        public string EmailDomain
        {
            get
            {
                var email = UserEmail;
                var at = email?.LastIndexOf('@') ?? -1;
                return at < 0 ? null : email.Substring(at + 1);
            }
        }

        /// <summary>
        /// First letters of the first and last word of the user name, upper case.
        /// </summary>
        public string UserInitials
        {
            get
            {
                var words = (Username ?? string.Empty).Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    return string.Empty;
                }

                var initials = words.Length == 1
                    ? words[0].Substring(0, 1)
                    : words.First().Substring(0, 1) + words.Last().Substring(0, 1);
                return initials.ToUpperInvariant();
            }
        }

        public long WorkgroupId => configurator.GetLong(SessionWorkgroupIdKey);

        public string WorkgroupName => NullIfEmpty(configurator.GetSetting(SessionWorkgroupNameKey));

        public bool NeedsSelectWorkgroup => WorkgroupId == UnconfiguredLong;

        public string DatabaseName => NullIfEmpty(configurator.GetSetting(SessionDatabaseNameKey));

        /// <summary>
        /// Allowed unless switched off (stored as "False").
        /// </summary>
        public bool AllowsAnalytics => configurator.GetSetting(SessionAllowsAnalyticsKey) != bool.FalseString;

        public bool AllowsCrashlytics => configurator.GetSetting(SessionAllowsCrashlyticsKey) != bool.FalseString;

        /// <summary>
        /// Set on a refresh-token expiry while polling; kept only in memory, a restart clears it.
        /// </summary>
        public bool RefreshTokenExpired { get; set; }

        private static string NullIfEmpty(string value) => string.IsNullOrEmpty(value) ? null : value;
    }
}
