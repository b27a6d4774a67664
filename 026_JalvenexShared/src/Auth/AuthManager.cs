/*
 * Declares the sign-in flow: checking a username, logging in, obtaining an access token and
 * logging out.
 */
using System.Threading.Tasks;

namespace Jalvenex.Shared.Auth
{
    public interface AuthManager
    {
        Task<AuthResponse> ValidateUsernameAsync(string username);
        Task<AuthResponse> LoginAsync(string username, string password);
        Task<AuthResponse> GetAccessTokenAsync();
        bool Logout();
    }
}
