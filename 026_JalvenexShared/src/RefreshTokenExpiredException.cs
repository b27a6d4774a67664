/*
 * Parameterless exception thrown for server messages reporting an expired refresh token.
 */
namespace Jalvenex.Shared;

public class RefreshTokenExpiredException : Exception
{
    public RefreshTokenExpiredException() { }
}
