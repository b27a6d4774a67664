/*
 * Declares building auth headers per request URL and action, and renewing tokens.
 */
namespace Jalvenex.Shared.Interfaces
{
    public interface IAuthClient
    {
        string GetAuthHeadersForRequestByType(string url, string action);

        void RenewAccessToken();

        bool IsExternalUser { get; }
    }
}
