/*
 * Implements AuthManager without network or storage calls: each async method waits a fixed delay
 * and then yields the default AuthResponse, while login and logout still start and reset the
 * UserSession.
 */
using Jalvenex.Shared.User.Session;
using System.Threading.Tasks;

namespace Jalvenex.Shared.Auth
{
    public class AuthManagerStub : AuthManager
    {
        private readonly UserSession userSession;
        public AuthManagerStub(UserSession userSession)
        {
            this.userSession = userSession;
        }

        public Task<AuthResponse> GetAccessTokenAsync()
        {
            return Task.Delay(1000)
                       .ContinueWith(task =>
                       {
                           return default(AuthResponse);
                       });
        }

        public Task<AuthResponse> LoginAsync(string username, string password)
        {
            // The session starts at once, before the 2-second delay, so it is already active while
            // the returned task is still pending.
            userSession.Start(username);
            return Task.Delay(2000)
                       .ContinueWith(task =>
                       {
                           return default(AuthResponse);
                       });
        }


        public Task<AuthResponse> ValidateUsernameAsync(string username)
        {
            return Task.Delay(1000)
                       .ContinueWith(task =>
                       {
                           return default(AuthResponse);
                       });
        }

        public bool Logout()
        {
            userSession.Reset();
            // Always reports success, since nothing is stored that could fail to be removed.
            return true;
        }
    }
}
