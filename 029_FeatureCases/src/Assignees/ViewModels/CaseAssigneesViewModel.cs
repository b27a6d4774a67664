/*
 * Contracts for the assignee screen: a view model exposing observable state, and a data source
 * that turns pages into item view models.
 */
using PlatformSDK.Core;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Core.Paging;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace Feature.Cases.Assignees.ViewModels
{
    public interface CaseAssigneesViewModel : ScreenTrackable
    {
        Variable<bool> Loading { get; }
        Variable<bool> ShowNetworkToast { get; }
        Variable<System.Exception> Error { get; }
        Variable<List<CaseAssigneeItemViewModel>> Assignees { get; }
        /// <summary>
        /// With no arguments it searches with a null criterion and keeps any cache.
        /// </summary>
        void Reload(string searchCriteria = null, bool resetCache = false);
    }
    public interface CaseAssigneesDataSource
    {
        /// <summary>
        /// The reset flag lets a caller discard earlier pages before this one is fetched.
        /// </summary>
        Task<List<CaseAssigneeItemViewModel>> GetCaseAssigneeViewModels(long caseId, long ownerId, bool reset, PageParams pageParams);
    }
}
