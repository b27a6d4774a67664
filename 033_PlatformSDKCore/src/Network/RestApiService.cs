/*
 * Task-based contract for Flurl requests: typed GET calls, plus execute calls that send data with
 * an HTTP method. Every call can be marked authorized, and there are timeout overloads.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

using Flurl.Http;

namespace PlatformSDK.Core.Network
{
    public interface RestApiService
    {
        /// <summary>
        /// Only this GET overload takes forceNewDataFromServer, and both flags default to false.
        /// </summary>
        Task<T> GetAsync<T>(IFlurlRequest request, bool isAuthorized = false, bool forceNewDataFromServer = false);

        Task<T> GetAsync<T>(IFlurlRequest request, TimeSpan timeout, bool isAuthorized = false);

        Task<T> ExecuteAsync<T>(IFlurlRequest request, object data, HttpMethod method, bool isAuthorized = false);

        Task<T> ExecuteAsync<T>(IFlurlRequest request, object data, HttpMethod method, TimeSpan timeout, bool isAuthorized = false);
    }
}
