/*
 * Fetches one page of case history events over HTTP. The URL is built from the configured base
 * URL, the current workgroup id and the case id, and paging values are added as query parameters.
 * An eventType filter then lists every CaseEventType except Comment and EmailSent. The response is
 * deserialized into CaseEventsPageDto. An HTTP 400 becomes the integrator's no-data exception, and
 * other failures go to the injected error handler.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;

using Flurl;
using Flurl.Http;
using Flurl.Http.Configuration;

using Feature.Cases.Events.Serializable;
using PlatformSDK.Core.Paging;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Network;
using Feature.Cases.Integration;

namespace Feature.Cases.Events.Services
{
    public class CaseEventsServiceImp : CaseEventsService
    {
        /// <summary>
        /// Invoked each time a request is built, so the URL uses the workgroup that is current at
        /// that moment.
        /// </summary>
        private readonly Func<long> getUserWorkgroupId;
        private readonly RuntimeConfigurator configurator;
        private readonly RestApiService restApiService;
        private readonly Func<IFlurlRequest, Exception, Task> errorHandler;

        /// <summary>
        /// Paging query keys; note that PaginationType is sent under the orderAscending key.
        /// </summary>
        private readonly string pageNumberKey = "pageNumber";
        private readonly string pageSizeKey = "pageSize";
        private readonly string orderByKey = "orderBy";
        private readonly string paginationTypeKey = "orderAscending";
        /// <summary>
        /// Query key for the list of allowed event type names.
        /// </summary>
        private readonly string eventTypeKey = "eventType";

        /// <summary>
        /// Slots are base URL, workgroup id and case id; for example, base B, workgroup 7 and case
        /// 42 give B/api/group/7/cases/42/events.
        /// </summary>
        private readonly string CaseEventsPath = "{0}/api/group/{1}/cases/{2}/events";

        public CaseEventsServiceImp(RuntimeConfigurator configurator, Func<long> getUserWorkgroupId, RestApiService restApiService, Func<IFlurlRequest, Exception, Task> errorHandler)
        {
            this.getUserWorkgroupId = getUserWorkgroupId;
            this.configurator = configurator;
            this.restApiService = restApiService;
            this.errorHandler = errorHandler;
        }

        public async Task<CaseEventsPageDto> GetCaseEventsAsync(long caseId, PageParams pageParams)
        {
            var request = CreateHistoryRequest(caseId, pageParams);

            CaseEventsPageDto response = null;
            // If errorHandler returns without throwing, response stays null and null is returned;
            // CaseEventsDataSourceImp then treats that as no data.
            try
            {
                response = await this.restApiService.GetAsync<CaseEventsPageDto>(request, true).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // A 400 status is read as "this case has no events" rather than passed to the
                // generic handler.
                if (e is FlurlHttpException flurlException && flurlException.StatusCode == 400)
                {
                    throw CasesIntegrator.Instance.GetNoDataException();
                }

                await this.errorHandler(request, e);
            }

            return response;
        }

        IFlurlRequest CreateHistoryRequest(long caseId, PageParams pageParams)
        {
            IFlurlRequest request = CreateRequest(caseId, pageParams);

            AddHistoryEventsTypes(request);

            return request;
        }

        IFlurlRequest CreateRequest(long caseId, PageParams pageParams)
        {
            // Any null page value drops its query parameter instead of sending an empty one.
            return new FlurlRequest(string.Format(CaseEventsPath, configurator.GetSetting(ConfigKeys.BaseUrlKey), getUserWorkgroupId(), caseId))
                                .SetQueryParam(pageNumberKey, pageParams.PageNumber, NullValueHandling.Remove)
                                .SetQueryParam(pageSizeKey, pageParams.PageSize, NullValueHandling.Remove)
                                .SetQueryParam(orderByKey, pageParams.OrderBy, false, NullValueHandling.Remove)
                                .SetQueryParam(paginationTypeKey, pageParams.PaginationType, false, NullValueHandling.Remove);
        }

        void AddHistoryEventsTypes(IFlurlRequest request)
        {
            // Starts from every CaseEventType name and removes two, so enum members added later
            // are requested automatically.
            var allHistoryTypes = Enum.GetNames(typeof(CaseEventType)).ToList();

            allHistoryTypes.Remove(CaseEventType.Comment.ToString());
            allHistoryTypes.Remove(CaseEventType.EmailSent.ToString());

            // Flurl expands a list value into repeated eventType parameters, one per name.
            request.SetQueryParam(eventTypeKey, allHistoryTypes, NullValueHandling.Remove);
        }
    }

}
