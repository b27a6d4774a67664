/*
 * Sends HTTP requests through Flurl and deserialises the JSON responses into the requested type.
 * The GetAsync and ExecuteAsync overloads set a timeout, 30 seconds unless one is passed, and then
 * hand off to ExecuteRequest. ExecuteRequest may first throw a simulated exception from the mock
 * error provider. For authorised calls it lets the injected callback add an auth header, and it
 * sends the body as JSON when data is given. Any failure during the send is reported to analytics
 * with the URL, method, auth flag and serialised body, and is then rethrown to the caller.
 */
using System;
using Flurl.Http;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PlatformSDK.Core.Network
{
    public class RestApiServiceImp : RestApiService
    {
        static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(30);

        private readonly Func<IFlurlRequest, Task> appendAuthHeader;
        private readonly Analytics.Analytics analytics;
        private readonly Debug.IMockErrorProvider mockErrorProvider;

        public RestApiServiceImp(Func<IFlurlRequest, Task> appendAuthHeader, Analytics.Analytics analytics, Debug.IMockErrorProvider mockErrorProvider)
        {
            this.appendAuthHeader = appendAuthHeader;
            this.analytics = analytics;
            this.mockErrorProvider = mockErrorProvider;
        }

        /// <summary>
        /// Forcing fresh data adds a Cache-Control: no-cache header before delegating with the
        /// default timeout.
        /// </summary>
        public Task<T> GetAsync<T>(IFlurlRequest request, bool isAuthorized = false, bool forceNewDataFromServer = false) =>
            GetAsync<T>(forceNewDataFromServer ? request.WithHeader("Cache-Control", "no-cache") : request, RequestTimeout, isAuthorized);

        public Task<T> GetAsync<T>(IFlurlRequest request, TimeSpan timeout, bool isAuthorized = false)
        {
            request.WithTimeout(timeout);
            return ExecuteRequest<T>(request, HttpMethod.Get, null, isAuthorized);
        }

        public Task<T> ExecuteAsync<T>(IFlurlRequest request, object data, HttpMethod method, bool isAuthorized = false) =>
            ExecuteAsync<T>(request, data, method, RequestTimeout, isAuthorized);

        public Task<T> ExecuteAsync<T>(IFlurlRequest request, object data, HttpMethod method, TimeSpan timeout, bool isAuthorized = false)
        {
            request.WithTimeout(timeout);
            return ExecuteRequest<T>(request, method, data, isAuthorized);
        }

        private async Task<T> ExecuteRequest<T>(IFlurlRequest request, HttpMethod method, object data, bool isAuthorized)
        {
            // The simulated exception is thrown before the try block, so it is never reported
            // through SendError.
            if (mockErrorProvider.NeedSimulateException())
            {
                throw mockErrorProvider.GetException();
            }

            if (isAuthorized)
            {
                await appendAuthHeader(request);
            }

            try
            {
                if (data != null)
                {
                    return await request.SendJsonAsync(method, data).ReceiveJson<T>();
                }

                // Without data the request is sent with no content, even for methods other than
                // GET.
                return await request.SendAsync(method, content: null).ReceiveJson<T>();
            }
            catch (Exception ex)
            {
                this.SendError(request, method, data, isAuthorized, ex);

                throw; // This would be to track (log) Network errors.
            }
        }

        private void SendError(IFlurlRequest request, HttpMethod method, object data, bool isAuthorized, Exception exception)
        {
            Dictionary<string, string> errorDictionary = new Dictionary<string, string>
            {
                { "Url", request?.Url },
                { "Method", method?.Method },
                { "isAuthorized", isAuthorized.ToString() },
                { "data", NonSensitive(data) }
            };

            this.analytics.Error("Network", "RestApiService", "ExecuteRequest", errorDictionary, exception);
        }

        /// <summary>
        /// Any body whose JSON contains "password" in any letter case is logged as the literal
        /// "data" instead of its contents; a null body serialises to "null".
        /// </summary>
        private string NonSensitive(object data)
        {
            string jsonData = JsonConvert.SerializeObject(data);
            if(jsonData.ToLower().Contains("password"))
                return "data";
            return jsonData;
        }
    }
}
