/*
 * Calls the case REST API to fetch the available priorities and to create a new case, for the
 * workgroup of the current user. Each call builds its URL from a path template, the configured
 * base URL and the workgroup id, which is read from the given function when the call is made. Any
 * exception from the REST call is passed to the injected error handler; if the handler does not
 * throw, the method returns null. Requests go through RestApiService, and GET or POST is chosen
 * per method.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Feature.Cases.Common.Serializable;
using Feature.Cases.Details.Serializable;
using Flurl.Http;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Network;

namespace Feature.Cases.CreateCase.Services
{
    public class CreateCaseServiceImp : CreateCaseService
    {
        /// <summary>
        /// A function is stored rather than a value, so each request uses the workgroup that is
        /// current at call time.
        /// </summary>
        private readonly Func<long> getUserWorkgroupId;
        private readonly RuntimeConfigurator configurator;
        private readonly RestApiService restApiService;
        private readonly Func<IFlurlRequest, Exception, Task> errorHandler;

        /// <summary>
        /// {0} is the base URL and {1} is the workgroup id, filled by CreateRequest in that order.
        /// </summary>
        private readonly string CasePrioritiesPath = "{0}/api/group/{1}/casePriorities";
        private readonly string CreateCasePath = "{0}/api/group/{1}/cases/new";

        public CreateCaseServiceImp(RuntimeConfigurator configurator, Func<long> getUserWorkgroupId, RestApiService restApiService, Func<IFlurlRequest, Exception, Task> errorHandler)
        {
            this.getUserWorkgroupId = getUserWorkgroupId;
            this.configurator = configurator;
            this.restApiService = restApiService;
            this.errorHandler = errorHandler;
        }

        public async Task<CaseOptionsDto> FetchPrioritiesAsync()
        {
            CaseOptionsDto response = null;
            // The base URL setting is read on each call, so a change in configuration applies to
            // the next request.
            var request = CreateRequest(CasePrioritiesPath, configurator.GetSetting(ConfigKeys.BaseUrlKey),
                getUserWorkgroupId().ToString());

            try
            {
                response = await restApiService.GetAsync<CaseOptionsDto>(request).ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                // The handler receives the request along with the exception; if it returns
                // normally, response is still null and null is returned.
                await errorHandler(request, exception);
            }

            return response;
        }

        public async Task<CaseDetailsDto> CreateCaseAsync(NewCaseDto newCase)
        {
            CaseDetailsDto response = null;
            var request = CreateRequest(CreateCasePath, configurator.GetSetting(ConfigKeys.BaseUrlKey),
                getUserWorkgroupId().ToString());

            try
            {
                // The new case is sent as the POST body, and the created case details are read
                // back.
                response = await restApiService.ExecuteAsync<CaseDetailsDto>(request, newCase, HttpMethod.Post).ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                await errorHandler(request, exception);
            }

            return response;
        }

        private IFlurlRequest CreateRequest(string path, params string[] parameters)
        {
            return new FlurlRequest(string.Format(path, parameters));
        }
    }
}
