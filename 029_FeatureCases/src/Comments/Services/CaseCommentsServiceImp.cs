/*
 * Fetches one page of a case's events, limited to EmailSent and Comment entries, for the current
 * user's workgroup. GetCommentsAsync builds the URL from the configured base URL, puts the paging
 * and sort values into a payload for the inherited CreateRequest, and sends it. On failure the
 * injected error handler runs and null is returned.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Feature.Cases.Comments.Serializable;
using Feature.Cases.Infrastructure;
using Flurl.Http;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Network;
using Newtonsoft.Json;

namespace Feature.Cases.Comments.Services
{
    public class CaseCommentsServiceImp : BaseService, CaseCommentsService
    {
        /// <summary>
        /// The two eventType filters are fixed in the URL; paging and sorting go through the
        /// payload instead.
        /// </summary>
        private readonly string RequestUrl = "{0}/api/group/{1}/cases/{2}/events?eventType=EmailSent&eventType=Comment";

        public CaseCommentsServiceImp(RuntimeConfigurator runtimeConfigurator,
            RestApiService restApiService,
            Func<long> getUserWorkgroupId,
            Func<IFlurlRequest, Exception, Task> errorHandler)
            : base(runtimeConfigurator, restApiService, getUserWorkgroupId, errorHandler)
        {
        }

        public async Task<CommentsResponse> GetCommentsAsync(long caseId, int page, int itemsPerPage)
        {
            var baseUrl = runtimeConfigurator.GetSetting(ConfigKeys.BaseUrlKey);
            var url = string.Format(RequestUrl, baseUrl, getUserWorkgroupId(), caseId);
            // Sorts by "modified" with orderAscending "false", so the most recently modified
            // events come first.
            var payload = new Dictionary<string, string>
            {
                {"pageNumber", page.ToString()},
                {"pageSize", itemsPerPage.ToString()},
                {"orderBy", "modified"},
                {"orderAscending", "false"}
            };
            var request = CreateRequest(url, payload);
            try
            {
                return await restApiService.GetAsync<CommentsResponse>(request)
                    .ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                await errorHandler(request, exception);
                // Callers get null, not an exception, after the handler has run.
                return null;
            }
        }
    }
}
