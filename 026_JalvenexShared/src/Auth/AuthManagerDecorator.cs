/*
 * Forwards every AuthManager call to the implementation registered under
 * Dependency.ActiveContainer, so callers hold one AuthManager while the implementation actually
 * used is chosen per call.
 */
using Autofac.Features.Indexed;
using Jalvenex.Shared;
using Jalvenex.Shared.DependencyInjection;

using System.Threading.Tasks;

namespace Jalvenex.Shared.Auth
{
    public class AuthManagerDecorator : AuthManager
    {
        private readonly IIndex<Dependency.ContainerType, AuthManager> index;
        public AuthManagerDecorator(IIndex<Dependency.ContainerType, AuthManager> index)
        {
            this.index = index;
        }
        public Task<AuthResponse> GetAccessTokenAsync()
        {
            return this.Active.GetAccessTokenAsync();
        }

        public Task<AuthResponse> LoginAsync(string username, string password)
        {
            return this.Active.LoginAsync(username, password);
        }

        public Task<AuthResponse> ValidateUsernameAsync(string username)
        {
            return this.Active.ValidateUsernameAsync(username);
        }

        public bool Logout()
        {
            return this.Active.Logout();
        }

        /// <summary>
        /// Looked up on each access and not cached, so changing ActiveContainer sends the next call
        /// to a different implementation.
        /// </summary>
        private AuthManager Active => index[Dependency.ActiveContainer];
    }
}
