/*
 * Contract that gives a page of case history already mapped to event view models.
 */
using Feature.Cases.Events.ViewModels;
using PlatformSDK.Core.Paging;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace Feature.Cases.Events.Services
{
    public interface CaseEventsDataSource
    {
        Task<List<EventViewModel>> GetCaseEventsAsync(long caseId, PageParams pageParams);
    }
}
