/*
 * Base for the dummy event sources: subclasses supply BuildDummyData, and this class wraps its
 * result in the CaseEventsDataSource contract.
 */
using Feature.Cases.Events.ViewModels;
using PlatformSDK.Core.Paging;
using System.Collections.Generic;
using System.Threading.Tasks;
using Feature.Cases.Integration;

namespace Feature.Cases.Events.Services.Mock
{
    public abstract class CaseEventsDataSourceMock : CaseEventsDataSource
    {
        public abstract List<EventViewModel> BuildDummyData(long caseId, PageParams pageParams);

        public Task<List<EventViewModel>> GetCaseEventsAsync(long caseId, PageParams pageParams)
        {
            // As in the real source, the simulated failure is checked before any data is built; it
            // is thrown synchronously, not inside a task.
            if (CasesIntegrator.Instance.SimulateFetchDataException()) 
            {
                throw CasesIntegrator.Instance.GetDebugPresetException();
            }

            return Task.FromResult(this.BuildDummyData(caseId, pageParams));
        }
    }
}
