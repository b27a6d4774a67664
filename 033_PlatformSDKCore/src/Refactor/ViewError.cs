/*
 * UI-facing error category with an optional message, plus conversions to and from
 * Error.ErrorReason. Several enum names are aliases that share a value, such as Retry and
 * NoConnection, which equal NoInternet, so they match the same switch arms.
 */
namespace PlatformSDK.Core.Refactor
{
    public class ViewError
    {
        public enum Type
        {
            None,
            NoInternet,
            NoData,
            Generic,
            Unauthorized,
            AccessDenied,
            Retry = NoInternet,
            NoConnection = NoInternet,
            Network = NoData,
            Fatal = Generic,
            Unexpected = Generic,
            AccessDeniedError = AccessDenied,
            Forbidden = AccessDenied
        }

        public Type ErrorType { get; }
        public string Message { get; }

        public ViewError(Type error, string message = null)
        {
            ErrorType = error;
            Message = message;
        }

        /// <summary>
        /// Server, Serialization and Client all become Generic, so converting back through
        /// ToErrorReason turns each of them into Client.
        /// </summary>
        public static ViewError From(Error.ErrorReason errorReason) =>
            errorReason switch
            {
                Error.ErrorReason.None => new ViewError(Type.None),
                Error.ErrorReason.Unauthorized => new ViewError(Type.Unauthorized),
                Error.ErrorReason.NoData => new ViewError(Type.NoData),
                Error.ErrorReason.NetworkConnectivity => new ViewError(Type.NoInternet),
                Error.ErrorReason.AccessDenied => new ViewError(Type.AccessDenied),
                _ => new ViewError(Type.Generic)
            };

        /// <summary>
        /// Aliases resolve to their base values here, so Forbidden maps to AccessDenied and Fatal
        /// falls to the default arm, giving Client.
        /// </summary>
        public static Error.ErrorReason ToErrorReason(ViewError.Type viewErrorType) =>
            viewErrorType switch 
            {
                Type.None => Error.ErrorReason.None,
                Type.Unauthorized => Error.ErrorReason.Unauthorized,
                Type.AccessDenied => Error.ErrorReason.AccessDenied,
                Type.NoData => Error.ErrorReason.NoData,
                Type.NoInternet => Error.ErrorReason.NetworkConnectivity,
                _ => Error.ErrorReason.Client// Generic
            };
    }
}
