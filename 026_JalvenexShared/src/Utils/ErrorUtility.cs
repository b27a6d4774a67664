/*
 * Turns an HTTP response into an exception when it is missing or carries an error status, and
 * otherwise returns silently. The href only goes into the message.
 */
using System.Net.Http;

using PlatformSDK.Core.Exceptions;

namespace Jalvenex.Shared.Utils;

public class ErrorUtility
{
    public static void ThrowExceptionIfErrorResponse(string href, HttpResponseMessage response)
    {
        if (response == null)
        {
            throw new NoDataErrorException("Null response from " + href);
        }

        ThrowExceptionIfResponseIsErrorCode(response, href);
    }

    public static void ThrowExceptionIfResponseIsErrorCode(HttpResponseMessage response, string href)
    {
        int statusCode = (int)response.StatusCode;
        // 2xx and 3xx pass; a status below 200 also falls through every throw below and returns
        // without error.
        bool isValidResponse = statusCode < 400 && statusCode >= 200;
        string errorMessage = "Status Code: " + statusCode + " returned for " + href;

        if (isValidResponse)
        {
            return;
        }

        // 403 is checked before the general 4xx branch, so it surfaces as a no-data error rather
        // than a client error.
        if (statusCode == 403)
        {
            throw new NoDataErrorException(errorMessage);
        }
        else if (statusCode >= 500)
        {
            throw new ServerResponseException(errorMessage);
        }
        else if (statusCode >= 400)
        {
            throw new ClientResponseException(errorMessage);
        }
    }
}
