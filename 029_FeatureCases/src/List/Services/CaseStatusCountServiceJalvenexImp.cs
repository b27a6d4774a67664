/*
 * Fetches per-status case counts for the current group by posting to the counts endpoint, and
 * wraps the result in a CaseStatusCounts. Each fetch calls the group id delegate, so it uses the
 * group current at that moment. Request errors go to the handler instead of propagating, and any
 * failure or missing count object yields null.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Feature.Cases.Infrastructure;
using Feature.Cases.List.Serializable;
using Flurl.Http;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Extensions;
using PlatformSDK.Core.Network;

namespace Feature.Cases.List.Services
{
    public class CaseStatusCountServiceJalvenexImp : CaseStatusCountServiceJalvenex
    {
        static readonly string CaseStatusCountPath = "{0}/api/group/{1}/cases/filter/counts";
        readonly RuntimeConfigurator configurator;
        readonly RestApiService restApiService;
        readonly Func<long> getUserWorkgroupId;
        readonly Func<IFlurlRequest, Exception, Task> errorHandler;

        public CaseStatusCountServiceJalvenexImp(RuntimeConfigurator configurator, RestApiService restApiService, Func<long> getUserWorkgroupId, Func<IFlurlRequest, Exception, Task> errorHandler)
        {
            this.configurator = configurator;
            this.getUserWorkgroupId = getUserWorkgroupId;
            this.errorHandler = errorHandler;
            this.restApiService = restApiService;
        }

        public async Task<CaseStatusCounts> FetchCaseStatusCountsAsync()
        {
            CaseStatusCounts caseStatusCounts = null;
            CaseStatusCountsDto response = null;
            // Group 7 gives "{base}/api/group/7/cases/filter/counts".
            string url = string.Format(CaseStatusCountPath, configurator.GetSetting(ConfigKeys.BaseUrlKey), getUserWorkgroupId());
            var request = url.WithContentJsonHeader();
            
            try
            {
                // Posts a null body, so the group in the URL is the only input.
                response = await restApiService.ExecuteAsync<CaseStatusCountsDto>(request, null, HttpMethod.Post);
            }
            catch (Exception ex)
            {
                // After a handled failure response stays null, so the check below is skipped and
                // null is returned.
                await errorHandler(request, ex);
            }

            // Only a response with a count object produces a result. Its current_status may still
            // be null, and CaseStatusCounts keeps it as is.
            if (response?.Count != null)
            {
                caseStatusCounts = new CaseStatusCounts(response.Count.CurrentStatus);
            }

            return caseStatusCounts;
        }
    }
}
