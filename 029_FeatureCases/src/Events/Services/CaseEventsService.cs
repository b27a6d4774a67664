/*
 * Contract that gives one page of case history as the raw page DTO.
 */
using Feature.Cases.Events.Serializable;
using PlatformSDK.Core.Paging;
using System.Threading.Tasks;
namespace Feature.Cases.Events.Services
{
    public interface CaseEventsService
    {
        Task<CaseEventsPageDto> GetCaseEventsAsync(long caseId, PageParams pageParams);
    }
}
