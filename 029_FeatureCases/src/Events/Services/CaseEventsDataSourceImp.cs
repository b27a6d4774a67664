/*
 * Turns a page of case event DTOs from CaseEventsService into the list of EventViewModel rows for
 * the history screen. It first honours the integrator's simulated-failure switch, then maps each
 * DTO. An empty outcome is raised as the no-data exception rather than returned as an empty list.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;

using PlatformSDK.Core.Paging;
using Feature.Cases.Events.ViewModels;
using Feature.Cases.Integration;

namespace Feature.Cases.Events.Services
{
    public class CaseEventsDataSourceImp : CaseEventsDataSource
    {
        private readonly CaseEventsService service;

        public CaseEventsDataSourceImp(CaseEventsService service)
        {
            this.service = service;
        }

        public async Task<List<EventViewModel>> GetCaseEventsAsync(long caseId, PageParams pageParams)
        {
            if (CasesIntegrator.Instance.SimulateFetchDataException()) 
            {
                throw CasesIntegrator.Instance.GetDebugPresetException();
            }

            List<EventViewModel> result = new List<EventViewModel>();

            var eventsPage = await this.service.GetCaseEventsAsync(caseId, pageParams);

            // A null page, null Data or zero items leaves result empty, and the check below turns
            // that into the no-data exception.
            if (eventsPage != null && eventsPage.Data != null && eventsPage.Data.Count > 0)
            {
                // Each DTO goes through the EventViewModel constructor, which throws
                // InvalidCastException on an incomplete event and so fails the whole call.
                var elements = eventsPage.Data.Select(t => new EventViewModel(t));

                result = new List<EventViewModel>(elements);
            }

            if (!result.Any()) 
            {
                throw CasesIntegrator.Instance.GetNoDataException();
            }

            return result;
        }
    }
}
