/*
 * Contract for Flurl requests that return observables: raw content as a string, typed GET results,
 * or typed results for data sent with a given HTTP method, with optional timeout overloads.
 */
using System;
using System.Net.Http;

using Flurl.Http;

namespace PlatformSDK.Core.Network
{
    public interface RestApiClient
    {
        IObservable<string> GetContent(IFlurlRequest request);

        IObservable<T> Get<T>(IFlurlRequest request);

        IObservable<T> Get<T>(IFlurlRequest request, TimeSpan timeout);

        IObservable<T> Execute<T>(IFlurlRequest request, object data, HttpMethod method);

        IObservable<T> Execute<T>(IFlurlRequest request, object data, HttpMethod method, TimeSpan timeout);
    }
}
