/*
 * Turns failures from Flurl HTTP calls into the application's own exceptions, and HandleError ends
 * by throwing on every path. A timeout becomes NetworkReachabilityException. A 404, a DNS
 * name-resolution failure, or an inner exception whose text mentions UnknownHostException becomes
 * ServerIsUnreachableException. For any other HTTP failure, the error body is read as JSON with a
 * "message" field and matched against a fixed table of known messages. Anything unmatched is
 * rethrown as it came in.
 */
using System.Net;
using Jalvenex.Shared.Extensions;
using Flurl.Http;
using Newtonsoft.Json;
using PlatformSDK.Core.Exceptions;
using System.Linq;

namespace Jalvenex.Shared;

public static class ErrorFrontController
{
    private const string AlreadySetToken = "is already set";

    /// <summary>
    /// Keys are matched exactly, except the already-set entry, which TryGetKnownException finds by
    /// substring; each entry holds one instance that is thrown every time its message matches.
    /// </summary>
    private static readonly Dictionary<string, Exception> messageToExceptionMap = new()
    {
        {
            "Refresh Token inspired", new RefreshTokenExpiredException()
        },
        {
            "Refresh Token expired", new RefreshTokenExpiredException()
        },
        {
            "Wrong Username or password", new WrongCredentialsException(Strings.InvalidCredentials)
        },
        {
            "Invalid username or password", new WrongCredentialsException(Strings.InvalidCredentials)
        },
        {
            AlreadySetToken, new AlreadySetException()
        },
    };

    public static async Task HandleError(IFlurlRequest flurlRequest, Exception exception)
    {
        if (exception is FlurlHttpTimeoutException)
        {
            throw new NetworkReachabilityException("");
        }

        if (exception is FlurlHttpException flurlHttpException)
        {
            var isHttpNotFound = flurlHttpException.StatusCode is 404;

            var isNameResolutionFailure =
                flurlHttpException.Call.Exception is WebException { Status: WebExceptionStatus.NameResolutionFailure };
            var isUnknownHostException = UnknownHostException(flurlHttpException.Call.Exception);

            if (isHttpNotFound || isNameResolutionFailure || isUnknownHostException)
            {
                throw new ServerIsUnreachableException();
            }

            // If no body object comes back, or its message is unknown, control falls through to
            // the rethrow at the end.
            var response = await flurlHttpException
                .GetResponseFromException<CommonError>();

            if (response != null)
            {
                if (TryGetKnownException(response.Message, out Exception knownEx))
                {
                    throw knownEx;
                }
            }
        }

        throw exception;
    }

    /// <summary>
    /// Checks the exception's full ToString text, which includes inner exceptions, rather than its
    /// type.
    /// </summary>
    private static bool UnknownHostException(Exception ex)
        => ex != null && ex.ToString().Contains("UnknownHostException");

    private static bool TryGetKnownException(string message, out Exception exception)
    {
        // The substring test runs first, so a message such as "Email is already set for user"
        // still maps to AlreadySetException even though it is not an exact key.
        if (message?.Contains(AlreadySetToken) == true)
        {
            exception = messageToExceptionMap[AlreadySetToken];
            return true;
        }

        // Dictionary lookups throw on a null key, so a null message must be rejected here before
        // the lookup.
        if (message == null)
        {
            exception = null;
            return false;
        }

        return messageToExceptionMap.TryGetValue(message, out exception);
    }

    private class CommonError
    {
        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
