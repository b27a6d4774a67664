/*
 * Maps exceptions across three layers. HandleResponseException turns Flurl HTTP failures into
 * PlatformSDK exceptions by status code. ToExceptionForView turns PlatformSDK exceptions into the
 * unqualified exception types used by views. ToViewError then sorts those into a ViewError type,
 * and ShouldRetry and ToViewErrorType are shortcuts over it. GetResponseFromException reads an
 * error response body as JSON.
 */
using System;
using System.Threading.Tasks;
using Jalvenex.Shared.Utils;
using Flurl.Http;
using Newtonsoft.Json;
using PlatformSDK.Core.Refactor;

namespace Jalvenex.Shared.Extensions
{
    public static class ExceptionExtensions
    {
        public static bool ShouldRetry(this Exception exception)
        {
            return exception.ToViewErrorType() == ViewError.Type.Retry;
        }

        public static ViewError.Type ToViewErrorType(this Exception exception)
        {
            return exception.ToViewError().ErrorType;
        }

        public static ViewError ToViewError(this Exception exception)
        {
            // Cases are tested in order; AuthorizationException, GenericException and any unlisted
            // type map to Fatal.
            return exception switch
            {
                NoDataException => new ViewError(ViewError.Type.NoData),
                RecoverableException or NetworkException => new ViewError(ViewError.Type.Retry),
                AccessDeniedException => new ViewError(ViewError.Type.AccessDenied),
                _ => new ViewError(ViewError.Type.Fatal)
            };
        }

        public static Exception ToExceptionForView(this Exception exception)
        {
            // Exceptions that are already view types are returned as the same object, so
            // converting twice has no further effect.
            return exception switch
            {
                NetworkException or NoDataException or RecoverableException or AuthorizationException => exception,
                PlatformSDK.Core.Exceptions.NetworkReachabilityException => new NetworkException(exception.Message),
                PlatformSDK.Core.Exceptions.NoDataErrorException => new NoDataException(exception.Message),
                PlatformSDK.Core.Exceptions.ClientResponseException => new RecoverableException(exception.Message),
                PlatformSDK.Core.Exceptions.AuthorizationException => new AuthorizationException(exception.Message),
                PlatformSDK.Core.Exceptions.AccessDeniedException => new AccessDeniedException(exception.Message),
                _ => new GenericException(exception.Message)
            };
        }

        public static Exception HandleResponseException(this Exception exception, string requestUrl)
        {
            string message = LogException(requestUrl, exception);

            // A reachability exception is returned unchanged, ahead of the switch.
            if (exception is PlatformSDK.Core.Exceptions.NetworkReachabilityException networkReachability)
                return networkReachability;

            switch (exception)
            {
                // This case must stay above the FlurlHttpException case, because the timeout
                // exception derives from FlurlHttpException and would otherwise be classed by
                // status code.
                case FlurlHttpTimeoutException _:
                    return new PlatformSDK.Core.Exceptions.NetworkReachabilityException(message);
                case FlurlHttpException flurlHttpException:
                    // A missing status code, as when no response arrived, counts as 400 and so
                    // becomes a ClientResponseException.
                    var statusCode = flurlHttpException.StatusCode ?? 400;
                    // Checks run in order: 403 gives no-data, 401 gives authorization, 500 and
                    // above gives server, and 400 to 499 gives client; e.g. 404 gives
                    // ClientResponseException, while 302 matches none and falls through.
                    if (IsNoDataError(statusCode))
                        return new PlatformSDK.Core.Exceptions.NoDataErrorException(message);
                    if (IsAuthError(statusCode))
                        return new AuthorizationException(message);
                    if (IsServerError(statusCode))
                        return new PlatformSDK.Core.Exceptions.ServerResponseException(message);
                    if (IsClientError(statusCode))
                        return new PlatformSDK.Core.Exceptions.ClientResponseException(message);
                    break;
            }

            // Any other exception, and any unmatched status code, is wrapped with the built
            // message, and the original exception type is dropped.
            return new PlatformSDK.Core.Exceptions.APIObjectException(message);

            bool IsNoDataError(int statusCode)
            {
                return statusCode == 403;
            }

            bool IsAuthError(int statusCode)
            {
                return statusCode == 401;
            }

            bool IsServerError(int statusCode)
            {
                return statusCode >= 500;
            }

            bool IsClientError(int statusCode)
            {
                return statusCode >= 400 && statusCode < 500;
            }
        }

        public static async Task<T> GetResponseFromException<T>(this FlurlHttpException exception)
        {
            string responseString = await exception.GetResponseStringAsync();
            // A null body gives default(T); otherwise the body is deserialized with
            // Newtonsoft.Json.
            return responseString == null ? default : JsonConvert.DeserializeObject<T>(responseString);
        }

        private static string LogException(string requestUrl,
            Exception requestException)
        {
            // Builds a two-line message naming the URL and the original message; this method only
            // returns the text and writes nothing.
            var message = $"Exception from executing: {requestUrl}.\n";
            message += $"Error from request: {requestException.Message}\n";
            return message;
        }
    }
}
