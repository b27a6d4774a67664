/*
 * Reads and updates a single case over REST. Both calls build a URL from the configured base URL,
 * the user's current workgroup id and the case id, then GET the case or PATCH it with an operation
 * list. Failures go to errorHandler, and the method returns null if the handler completes without
 * throwing.
 */
using System;
using Flurl;
using Feature.Cases.Details.Services;
using Flurl.Http;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Network;
using Feature.Cases.Details.Serializable;
using System.Threading.Tasks;
using System.Net.Http;

namespace Feature.Cases.Details.Services
{
    public class CaseDetailsServiceImp : CaseDetailsService
    {
        /// <summary>
        /// Called on each request, so a change of workgroup shows up in the next URL.
        /// </summary>
        private readonly Func<long> getUserWorkgroupId;
        private readonly RuntimeConfigurator configurator;
        private readonly RestApiService restApiService;
        /// <summary>
        /// The format slots are the base URL, the workgroup id and the case id. For example, base
        /// B, workgroup 7 and case 42 give "B/api/group/7/cases/42".
        /// </summary>
        private readonly string CaseDetailsPath = "{0}/api/group/{1}/cases/{2}";
        private readonly Func<IFlurlRequest, Exception, Task> errorHandler;

        public CaseDetailsServiceImp(RuntimeConfigurator configurator, Func<long> getUserWorkgroupId, RestApiService restApiService, Func<IFlurlRequest, Exception, Task> errorHandler)
        {
            this.getUserWorkgroupId = getUserWorkgroupId;
            this.configurator = configurator;
            this.restApiService = restApiService;
            this.errorHandler = errorHandler;
        }

        public async Task<CaseDetailsDto> FetchCaseDetailsAsync(long caseId)
        {
            CaseDetailsDto response = null;
            var request = CreateRequest(caseId);

            try
            {
                // ConfigureAwait(false) lets the code after the call resume off the caller's
                // context.
                response = await restApiService.GetAsync<CaseDetailsDto>(request, true).ConfigureAwait(false);
            }
            catch (Exception error)
            {
                // The handler receives the request that failed. If it returns normally, response
                // stays null and null is returned.
                await errorHandler(request, error);
            }

            return response;
        }

        public async Task<CaseDetailsDto> UpdateCaseDetailsAsync(long caseId, CaseOperationListDto operationList)
        {
            CaseDetailsDto response = null;
            var request = CreateRequest(caseId);

            try
            {
                // Sends the operation list as the PATCH body and reads the reply as the updated
                // CaseDetailsDto.
                response = await restApiService.ExecuteAsync<CaseDetailsDto>(request, operationList, HttpMethod.Patch, true).ConfigureAwait(false);
            }
            catch (Exception error)
            {
                await errorHandler(request, error);
            }

            return response;
        }

        private IFlurlRequest CreateRequest(long caseId)
        {
            return new FlurlRequest(string.Format(CaseDetailsPath, configurator.GetSetting(ConfigKeys.BaseUrlKey), getUserWorkgroupId(), caseId));
        }
    }
}
