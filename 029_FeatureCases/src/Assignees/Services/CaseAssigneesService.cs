/*
 * Contract for fetching one page of a case's assignees as the raw DTO.
 */
using Feature.Cases.Assignees.Serializable;
using PlatformSDK.Core.Paging;
using System.Threading.Tasks;
namespace Feature.Cases.Assignees.Services
{
    public interface CaseAssigneesService
    {
        Task<AssigneePageDto> GetCaseAssigneesPageAsync(long caseId, PageParams pageParams);
    }
}
