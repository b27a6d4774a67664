/*
 * Fetches one page of case assignees from the REST API for the current user's workgroup and
 * returns it as an AssigneePageDto. CreateRequest builds the URL and query string, choosing a
 * case-specific path for an existing case and a group-level path otherwise.
 * GetCaseAssigneesPageAsync sends the request, and if it fails it hands the request and exception
 * to the injected error handler and returns null.
 */
using System;
using System.Threading.Tasks;
using Feature.Cases.Assignees.Serializable;
using Flurl;
using Flurl.Http;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Network;
using PlatformSDK.Core.Paging;

namespace Feature.Cases.Assignees.Services
{
    public class CaseAssigneesServiceImp : CaseAssigneesService
    {
        /// <summary>
        /// Invoked on every request, so the group id comes from whatever this delegate returns at
        /// call time rather than at construction.
        /// </summary>
        private readonly Func<long> getUserWorkgroupId;
        private readonly RuntimeConfigurator configurator;
        private readonly RestApiService restApiService;
        private readonly Func<IFlurlRequest, Exception, Task> errorHandler;

        private const string filterKey = "filter";
        private const string pageNumberKey = "pageNumber";
        private const string pageSizeKey = "pageSize";

        /// <summary>
        /// Placeholders are {0} for the configured base URL, {1} for the group id and {2} for the
        /// case id.
        /// </summary>
        private readonly string getCaseAssigneesUrl = "{0}/api/group/{1}/cases/{2}/assignees";
        private readonly string getNewCaseAssigneesUrl = "{0}/api/group/{1}/caseAssignees";

        public CaseAssigneesServiceImp(RuntimeConfigurator configurator, RestApiService restApiService, Func<long> getUserWorkgroupId, Func<IFlurlRequest, Exception, Task> errorHandler)
        {
            this.getUserWorkgroupId = getUserWorkgroupId;
            this.configurator = configurator;
            this.restApiService = restApiService;
            this.errorHandler = errorHandler;
        }

        /// <summary>
        /// Returns null when the call throws, and only after the error handler's task completes.
        /// </summary>
        public async Task<AssigneePageDto> GetCaseAssigneesPageAsync(long caseId, PageParams pageParams)
        {
            var request = CreateRequest(getUserWorkgroupId(), caseId, pageParams);
            AssigneePageDto response = null;
            try
            {
                response = await restApiService.GetAsync<AssigneePageDto>(request)
                    .ConfigureAwait(false);
            }
            catch (Exception e)
            {
                await errorHandler(request, e);
            }

            return response;
        }

        private IFlurlRequest CreateRequest(long groupId, long caseId, PageParams pageParams)
        {
            // A caseId above zero selects the case path: caseId 42 in group 7 gives
            // "{base}/api/group/7/cases/42/assignees". A caseId of zero or below selects
            // "{base}/api/group/7/caseAssignees", with no case id.
            return new FlurlRequest(caseId > 0 ?
                    string.Format(getCaseAssigneesUrl, configurator.GetSetting(ConfigKeys.BaseUrlKey), groupId, caseId) :
                    string.Format(getNewCaseAssigneesUrl, configurator.GetSetting(ConfigKeys.BaseUrlKey), groupId))
                .SetQueryParam(filterKey, pageParams.Filter)
                .SetQueryParam(pageNumberKey, pageParams.PageNumber, NullValueHandling.Remove)
                .SetQueryParam(pageSizeKey, pageParams.PageSize, NullValueHandling.Remove);
        }
    }
}
