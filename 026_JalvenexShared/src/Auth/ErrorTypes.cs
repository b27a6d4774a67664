using Jalvenex.Shared.Cases.Notifications;
using Jalvenex.Shared.User;

using PlatformSDK.Core;

namespace Jalvenex.Shared.Auth
{
    /// <summary>
    /// None is the default value 0, so an unset error field reads as success.
    /// </summary>
    public enum ExceptionType
    {
        None,

        AccessTokenNotFound,
        AccessTokenNotValid,
        AlreadySet,
        KeyNotFoundInSecureStorage,
        NetworkReachability,
        RefreshTokenExpired,
        SecureStorageNotSupported,
        ServerIsUnreachable,
        WrongCredentials,

        /// <summary>
        /// Pinned at 999 so new values added above it do not change its number.
        /// </summary>
        Unknown = 999,
    }
}
