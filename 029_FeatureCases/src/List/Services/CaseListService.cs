/*
 * Contract that fetches one page of cases for a status value.
 */
using Feature.Cases.List.Serializable;
using PlatformSDK.Core.Paging;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace Feature.Cases.List.Services
{
    public interface CaseListService
    {
        /// <summary>
        /// If only the status value is passed, the request asks for page 0 with one item and
        /// orderAscending set to false.
        /// </summary>
        Task<CasesResponse> GetCasesAsync(int statusValue, int page = 0, int itemsPerPage = 1, bool orderAscending = false);
    }
}
