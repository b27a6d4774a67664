using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;

using Jalvenex.Shared.Models.Common;

using Newtonsoft.Json.Linq;


namespace Jalvenex.Shared.User.Session
{
    /// <summary>
    /// Mutable session state; analytics reads it to decide whether to track.
    /// </summary>
    public interface UserSession
    {
        /// <summary>
        /// Start begins a new session with the token, none of the previous one's user, workgroup or
        /// database; these are set separately afterwards.
        /// </summary>
        void Start(string token);
        void Reset();

        void SetBaseUrl(string baseUrl);
        void SetUser(long userId, string username, string email);
        void SetWorkgroup(long workgroupId, string workgroupName);
        /// <summary>
        /// The database name prefixes analytics ids, so it must be set before tracking begins.
        /// </summary>
        void SetDatabaseName(string databaseName);

        string HostName { get; }
        string BaseUrl { get; }
        /// <summary>
        /// Zero means no signed-in user; analytics ignores events while it is zero.
        /// </summary>
        long UserId { get; }
        string Username { get; }
        string UserEmail { get; }
        string EmailDomain { get; }
        string UserInitials { get; }
        long WorkgroupId { get; }
        string WorkgroupName { get; }
        /// <summary>
        /// While true, analytics events are dropped.
        /// </summary>
        bool NeedsSelectWorkgroup { get; }
        string DatabaseName { get; }
        bool AllowsAnalytics { get; }
        bool AllowsCrashlytics { get; }

        // This will be set when a refresh token expired error is encountered while fetching an access token.
        // It's only externally settable (subscribers can set it to false) to allow subscribers to consume the
        // event without leaving the subject in its original state.
        bool RefreshTokenExpired { get; set; }
    }

    /// <summary>
    /// Session lifecycle events; Authorizing comes before Authorized.
    /// </summary>
    public enum UserSessionEvent
    {
        Authenticated, // The user has been authenticated with a fresh access token
        WorkgroupSelected, // If the user has options, the workgroup has been selected
        Authorizing, // The initial validation of the auth token is in progress
        Authorized, // The initial validation has succeeded

        /// <summary>
        /// Raised during token polling; RefreshTokenExpired is then consumed by being set back to
        /// false.
        /// </summary>
        RefreshTokenExpired, // The refresh token has expired while polling for a new access token
        
        LoggingOut, // The logout command has been issued
    }
}
