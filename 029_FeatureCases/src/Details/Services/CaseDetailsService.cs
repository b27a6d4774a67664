/*
 * Contract to fetch a case and to apply a list of changes, each call returning the case as it
 * stands afterwards.
 */
using Feature.Cases.Details.Serializable;
using System.Threading.Tasks;
namespace Feature.Cases.Details.Services
{
    public interface CaseDetailsService
    {
        Task<CaseDetailsDto> FetchCaseDetailsAsync(long caseId);
        /// <summary>
        /// Changes are sent as one list of operations rather than as a whole new case.
        /// </summary>
        Task<CaseDetailsDto> UpdateCaseDetailsAsync(long caseId, CaseOperationListDto operationList);
    }
}
