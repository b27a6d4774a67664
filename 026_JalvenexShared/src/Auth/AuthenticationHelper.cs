/*
 * Turns the error code and message from an access-token request into a completed
 * TaskCompletionSource. A success code sets the token as the result, and any other code sets a
 * converted exception.
 */
using Jalvenex.Shared.Auth.Exceptions;
using Jalvenex.Shared.DependencyInjection;
using Jalvenex.Shared.User.Session;

namespace Jalvenex.Shared.Auth
{
    public static class AuthenticationHelper
    {
        public static void HandleAccessTokenResponse(string accessToken, int errorType, string errorMessage, TaskCompletionSource<string> tcs)
        {
            if (errorType == (int)ExceptionType.None)
            {
                tcs.TrySetResult(accessToken);
                return;
            }
            tcs.TrySetException(HandleAuthenticationError(errorType, errorMessage));
        }

        public static Exception HandleAuthenticationError(int errorType, string errorMessage)
        {
            // A refresh-token expiry first publishes a RefreshTokenExpired session message on the
            // message hub, then reaches the caller as AccessTokenNotValidException with the same
            // message.
            var convertedE = ExceptionHelper.FromKotlinError(errorType, errorMessage);
            if (convertedE is RefreshTokenExpiredException)
            {
                DependencyInjector.Make<Easy.MessageHub.IMessageHub>().Publish(new UserSessionMessage(UserSessionEvent.RefreshTokenExpired));
                convertedE = new AccessTokenNotValidException(convertedE.Message);
            }
            return convertedE;
        }
    }
}
