/*
 * Maps an integer error code from the authentication layer to a typed exception, passing the
 * message along where the exception type takes one.
 */
using Jalvenex.Shared.Auth.Exceptions;
using PlatformSDK.Core.Exceptions;

namespace Jalvenex.Shared.Auth
{
    public static class ExceptionHelper
    {
        public static Exception FromKotlinError(int errorType, string errorMessage)
        {
            // AlreadySet, RefreshTokenExpired and ServerIsUnreachable are created without the
            // message, so that text is lost for those codes. Any code not listed, including None,
            // becomes a plain Exception carrying the message.
            return errorType switch
            {
                (int)ExceptionType.AccessTokenNotFound => new AccessTokenNotFoundException(errorMessage),
                (int)ExceptionType.AccessTokenNotValid => new AccessTokenNotValidException(errorMessage),
                (int)ExceptionType.AlreadySet => new AlreadySetException(),
                (int)ExceptionType.KeyNotFoundInSecureStorage => new KeyNotFoundInSecureStorageException(errorMessage),
                (int)ExceptionType.NetworkReachability => new NetworkReachabilityException(errorMessage),
                (int)ExceptionType.RefreshTokenExpired => new RefreshTokenExpiredException(),
                (int)ExceptionType.SecureStorageNotSupported => new SecureStorageNotSupportedException(errorMessage),
                (int)ExceptionType.ServerIsUnreachable => new ServerIsUnreachableException(),
                (int)ExceptionType.WrongCredentials => new WrongCredentialsException(errorMessage),
                _ => new Exception(errorMessage)
            };
        }
    }
}
