/*
 * Contract for the container that holds one case list per status and tracks which status is
 * selected.
 */
using Feature.Cases.Constants;
using PlatformSDK.Core;
using PlatformSDK.Core.Refactor;
using PlatformSDK.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
namespace Feature.Cases.List.ViewModels
{
    public interface CaseListsContainerViewModel : CasesLoader, ScreenTrackable
    {
        string Title { get; }
        Variable<ConnectionState> ConnectionState { get; }
        Variable<CaseStatusViewModel> CurrentStatus { get; }
        Variable<List<CaseStatusViewModel>> Statuses { get; }
        /// <summary>
        /// Separate from Statuses, so a list and the status it belongs to are matched by the
        /// implementation.
        /// </summary>
        Variable<List<CaseListViewModel>> CaseLists { get; }
        Variable<bool> IsLoadingStatuses { get; }
        /// <summary>
        /// A plain bool, not a Variable, so views are not told when it changes.
        /// </summary>
        bool CreateCaseEnabled { get; }
        Variable<Exception> StatusesFetchError { get; }
    }
}
