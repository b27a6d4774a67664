/*
 * Base for services that call the REST API. It keeps the injected API client, runtime
 * configuration, workgroup-id supplier and error handler for subclasses. It also offers a helper
 * that builds a Flurl request from a URL and optional query parameters.
 */
using Flurl;
using Flurl.Http;
using PlatformSDK.Core.Network;
using PlatformSDK.Core.Config;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Feature.Cases.Infrastructure {
    public abstract class BaseService {
        protected readonly RestApiService restApiService;
        protected readonly RuntimeConfigurator runtimeConfigurator;
        protected readonly Func<IFlurlRequest, Exception, Task> errorHandler;
        protected readonly Func<long> getUserWorkgroupId;

        protected BaseService(RuntimeConfigurator runtimeConfigurator, RestApiService restApiService, Func<long> getUserWorkgroupId, Func<IFlurlRequest, Exception, Task> errorHandler) {
            this.getUserWorkgroupId = getUserWorkgroupId;
            this.errorHandler = errorHandler;
            this.restApiService = restApiService;
            this.runtimeConfigurator = runtimeConfigurator;
        }

        /// <summary>
        /// Null or empty parameters yield a bare request for the URL; otherwise each entry becomes
        /// a query parameter, so {"page":"2"} appends ?page=2.
        /// </summary>
        protected IFlurlRequest CreateRequest(string url, Dictionary<string, string> parameters = null) {
            IFlurlRequest request = new FlurlRequest((Url)url);

            if(parameters is not null && parameters.Any()) {
                request = request.SetQueryParams(parameters);
            }

            return request;
        }
    }
}
