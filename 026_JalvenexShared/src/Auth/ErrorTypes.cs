using Jalvenex.Shared.Cases.Notifications;
using Jalvenex.Shared.User;

using PlatformSDK.Core;

namespace Jalvenex.Shared.Auth
{
    /// <summary>
    /// NoError is the default value 0, so an unset error field reads as success.
    /// </summary>
    public enum ErrorTypes
    {
        NoError,

        AccessTokenNotFound,
        AccessTokenNotValid,
        AlreadySet,
        KeyNotFound,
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
