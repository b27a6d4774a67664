/*
 * Contract for a case list for one status, with loading, error and paging state.
 */
using Feature.Cases.Constants;
using PlatformSDK.Core;
using PlatformSDK.Core.Paging;
using PlatformSDK.Core.Refactor;
using System;
using System.Collections.Generic;
namespace Feature.Cases.List.ViewModels
{
    public interface CaseListViewModel
    {
        Variable<ConnectionState> ConnectionState { get; }
        SingleThreadPager<CaseSummaryViewModel> Pager { get; }
        Variable<List<CaseSummaryViewModel>> Cases { get; }
        Variable<bool> IsLoadingCases { get; }
        Variable<Exception> CasesFetchError { get; }
        CaseStatusViewModel Status { get; }

        /// <summary>
        /// The silently flag allows a reload without showing the loading state, leaving that choice
        /// to the implementation.
        /// </summary>
        void ReloadData(bool silently);
        void LoadNextPage();
    }
}
