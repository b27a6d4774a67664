/*
 * Loads one page of cases in a given status by posting a filter body to the cases filter endpoint.
 * Page number, page size and sort order go in the query string. The status condition goes in the
 * JSON body. The configurator, REST service, group id delegate, error handler and CreateRequest
 * are inherited from BaseService.
 */
using Feature.Cases.List.Serializable;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Network;
using Flurl.Http;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Feature.Cases.Infrastructure;

namespace Feature.Cases.List.Services
{
    public class CaseListServiceImp : BaseService, CaseListService
    {
        readonly string CaseListUrl = "{0}/api/group/{1}/cases/filter/?pageNumber={2}&pageSize={3}&orderAscending={4}";

        public CaseListServiceImp(RuntimeConfigurator runtimeConfigurator, RestApiService restApiService, Func<long> getUserWorkgroupId, Func<IFlurlRequest, Exception, Task> errorHandler) : base(
            runtimeConfigurator, restApiService, getUserWorkgroupId, errorHandler)
        {
        }

        public async Task<CasesResponse> GetCasesAsync(int statusValue, int page, int itemsPerPage, bool orderAscending = false)
        {
            var baseUrl = runtimeConfigurator.GetSetting(ConfigKeys.BaseUrlKey);
            // For group 7, page 2, 20 per page and the default order, the query is
            // "pageNumber=2&pageSize=20&orderAscending=False", because string.Format writes a bool
            // as True or False.
            var url = string.Format(CaseListUrl, baseUrl, getUserWorkgroupId(), page, itemsPerPage, orderAscending);
            var request = CreateRequest(url);

            // A single criterion limits the results to cases whose current_status equals
            // statusValue.
            CriterionRequest content = new CriterionRequest
            {
                CriterionCollection = new CriterionCollection
                {
                    Criterion = new[]
                    {
                        new Criterion
                        {
                            DbHeading = "current_status",
                            Expression = "Equal",
                            Value = statusValue
                        }
                    }
                }
            };

            CasesResponse response = null;
            try
            {
                response = await restApiService.ExecuteAsync<CasesResponse>(request, content, HttpMethod.Post).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // The error goes to the handler and is swallowed, so a failed request returns
                // null.
                await errorHandler(request, ex);
            }
            return response;
        }
    }
}
