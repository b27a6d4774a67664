/*
 * Declares credential login and exchanging a refresh token for an access token.
 */
using System.Threading.Tasks;

namespace Jalvenex.Shared.Auth
{
    public interface LoginService
    {
        Task<AuthResponse> LoginAsync(string userName, string password);
        Task<AuthResponse> GetAccessTokenAsync(string refreshToken);
    }
}
