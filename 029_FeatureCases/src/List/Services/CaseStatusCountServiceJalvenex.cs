/*
 * Contract that fetches the number of cases in each status.
 */
using Feature.Cases.List.Serializable;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
namespace Feature.Cases.List.Services
{
    public interface CaseStatusCountServiceJalvenex
    {
        Task<CaseStatusCounts> FetchCaseStatusCountsAsync();
    }
}
