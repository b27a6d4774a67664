/*
 * Contract for the server calls that create a case: one fetches priority options and one submits
 * the case.
 */
using Feature.Cases.Common.Serializable;
using Feature.Cases.Details.Serializable;
using System.Threading.Tasks;
namespace Feature.Cases.CreateCase.Services
{
    public interface CreateCaseService
    {
        Task<CaseOptionsDto> FetchPrioritiesAsync();
        /// <summary>
        /// Returns the full details of the created case, not just the DTO that was sent.
        /// </summary>
        Task<CaseDetailsDto> CreateCaseAsync(NewCaseDto newCase);
    }
}
