/*
 * Fetches the case list configuration for the current group with a GET to the cases config
 * endpoint. Each call reads the group id through the supplied delegate and the base URL from the
 * runtime configurator. Failures go to the error handler and are not rethrown, so a caller
 * receives null and must check for it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Feature.Cases.List.Serializable;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Network;
using Flurl.Http;

namespace Feature.Cases.List.Services
{
    public class CaseListConfigurationServiceImp : CaseListConfigurationService
    {
        /// <summary>
        /// Filled with the base URL setting and the group id; group 7 gives
        /// "{base}/api/group/7/cases/config".
        /// </summary>
        readonly string CaseConfigUrl = "{0}/api/group/{1}/cases/config";
        readonly RuntimeConfigurator configurator;
        readonly RestApiService restApiService;
        readonly Func<long> getGroupId;
        readonly Func<IFlurlRequest, Exception, Task> errorHandler;

        public CaseListConfigurationServiceImp(RuntimeConfigurator configurator, RestApiService restApiService, Func<long> getUserWorkgroupId, Func<IFlurlRequest, Exception, Task> errorHandler)
        {
            this.configurator = configurator;
            this.getGroupId = getUserWorkgroupId;
            this.restApiService = restApiService;
            this.errorHandler = errorHandler;
        }

        public async Task<CaseListConfiguration> GetConfigurationAsync()
        {
            CaseListConfiguration response = null;
            var request = CreateRequest(getGroupId());
            try
            {
                // ConfigureAwait(false) lets the continuation run without returning to the
                // caller's context.
                response = await  restApiService.GetAsync<CaseListConfiguration>(request).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // The exception is handled here and not rethrown, so response stays null and null
                // is returned.
                await errorHandler(request, ex);
            }
            return response;
        }

        IFlurlRequest CreateRequest(long groupId)
        {
            string url = String.Format(CaseConfigUrl, configurator.GetSetting(ConfigKeys.BaseUrlKey), groupId);
            return new FlurlRequest(url);
        }
    }
}
