/*
 * Turns RestApiService's async calls into cold observables. Each method wraps its call in
 * Observable.FromAsync, so no request goes out until something subscribes, and each new
 * subscription sends it again; a failed call reaches the subscriber as OnError. Every Get and
 * Execute overload asks the service for an authorized call. GetContent alone skips the service and
 * reads the response body straight from the Flurl request as a string.
 */
using System;
using System.Net.Http;
using System.Reactive.Linq;
using Flurl.Http;

namespace PlatformSDK.Core.Network
{
    /// <summary>
    /// RestApiClient over RestApiService: each call is sent when subscribed, as the signed-in user.
    /// </summary>
    public class RestApiClientImp : RestApiClient
    {
        private readonly RestApiService restApiService;

        public RestApiClientImp(RestApiService restApiService)
        {
            this.restApiService = restApiService;
        }

        public IObservable<string> GetContent(IFlurlRequest request) =>
            Observable.FromAsync(() => request.GetStringAsync());

        public IObservable<T> Get<T>(IFlurlRequest request) =>
            Observable.FromAsync(() => restApiService.GetAsync<T>(request, isAuthorized: true));

        public IObservable<T> Get<T>(IFlurlRequest request, TimeSpan timeout) =>
            Observable.FromAsync(() => restApiService.GetAsync<T>(request, timeout, isAuthorized: true));

        public IObservable<T> Execute<T>(IFlurlRequest request, object data, HttpMethod method) =>
            Observable.FromAsync(() => restApiService.ExecuteAsync<T>(request, data, method, isAuthorized: true));

        public IObservable<T> Execute<T>(IFlurlRequest request, object data, HttpMethod method, TimeSpan timeout) =>
            Observable.FromAsync(() => restApiService.ExecuteAsync<T>(request, data, method, timeout, isAuthorized: true));
    }
}
