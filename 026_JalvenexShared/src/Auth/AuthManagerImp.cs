/*
 * Logs in through LoginService, keeps the resulting tokens in SecureStorage under one key, and
 * ties this to the UserSession and to UserSessionMessage events on the message hub.
 * GetAccessTokenAsync returns the stored token until it expires. After that it exchanges the
 * refresh token for a new response and writes it back to the same key. Logout clears both the
 * session and the stored entry.
 */
using Jalvenex.Shared.Auth.Exceptions;
using Jalvenex.Shared.Extensions;
using Jalvenex.Shared.User.Session;
using Easy.MessageHub;
using NodaTime;
using System.Threading.Tasks;

namespace Jalvenex.Shared.Auth
{
    public class AuthManagerImp : AuthManager
    {
        /// <summary>
        /// One storage key is shared by login, refresh and logout, and each write replaces the
        /// previous response.
        /// </summary>
        public const string SurveyManagementAccessTokenKey = "SurveyManagementAccessTokenKey";
        private readonly LoginService loginService;
        private readonly SecureStorage storage;
        private readonly UserSession userSession;
        private readonly IMessageHub messageHub;
        private readonly IClock clock;

        public AuthManagerImp(LoginService loginService,
                              SecureStorage storage,
                              UserSession userSession,
                              IMessageHub messageHub,
                              IClock clock)
        {
            this.loginService = loginService;
            this.storage = storage;
            this.userSession = userSession;
            this.messageHub = messageHub;
            this.clock = clock;
        }

        public Task<AuthResponse> ValidateUsernameAsync(string username)
        {
            // Completes at once with the default AuthResponse: null tokens and an expiry of
            // DateTimeOffset.MinValue.
            return Task.FromResult(default(AuthResponse));
        }

        public async Task<AuthResponse> LoginAsync(string username, string password)
        {
            var authResponse = await loginService.LoginAsync(username, password).ConfigureAwait(false);
            await storage.SetAsync(SurveyManagementAccessTokenKey, authResponse);
            userSession.Start(username);
            // Published last, so by this point the token is stored and the session has started for
            // username.
            messageHub.Publish(new UserSessionMessage(UserSessionEvent.Authenticated));
            return authResponse;
        }

        public async Task<AuthResponse> GetAccessTokenAsync()
        {
            AuthResponse authResponse;
            try
            {
                authResponse = await storage.GetAsync<AuthResponse>(SurveyManagementAccessTokenKey).ConfigureAwait(false);
            }
            catch (KeyNotFoundInSecureStorageException)
            {
                throw new AccessTokenNotFoundException();
            }

            // Only an expiry strictly later than now counts as valid; an expiry equal to the
            // current instant takes the refresh path.
            if (authResponse.ExpirationDate > clock.GetCurrentInstant().ToDateTimeOffset())
            {
                return authResponse;
            }

            try
            {
                var freshAuthResponse = await loginService.GetAccessTokenAsync(authResponse.RefreshToken).ConfigureAwait(false);
                await storage.SetAsync(SurveyManagementAccessTokenKey, freshAuthResponse);
                return freshAuthResponse;
            }
            catch (RefreshTokenExpiredException)
            {
                // Only an expired refresh token is caught here; any other refresh failure
                // propagates unchanged.
                messageHub.Publish(new UserSessionMessage(UserSessionEvent.RefreshTokenExpired));
            }

            throw new AccessTokenNotValidException();
        }

        public bool Logout()
        {
            userSession.Reset();
            return storage.Remove(SurveyManagementAccessTokenKey);
        }
    }
}
