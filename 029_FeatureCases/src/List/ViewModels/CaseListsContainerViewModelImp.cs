/*
 * Manages the case lists grouped by status. It loads the available statuses, builds one list view
 * model per status and keeps track of the selected status. Control runs from LoadCasesData through
 * ReloadStatuses to the statuses source, whose callback calls SetStatuses. That publishes Statuses
 * and picks CurrentStatus. The Statuses subscription then rebuilds CaseLists, and each list
 * receives this object as its loader, so a list's ReloadData comes back here. The constructor does
 * not load statuses; LoadCasesData must be called for that, and selection changes are reported to
 * analytics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using Feature.Cases.Integration;
using PlatformSDK.Core;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Core.Refactor;
using PlatformSDK.Core.Utils;
using Easy.MessageHub;
using System.Reactive.Linq;
using Feature.Cases.Permissions;

namespace Feature.Cases.List.ViewModels
{
    /// <summary>
    /// The contract a case list screen uses; through CasesLoader, child lists can ask it to reload
    /// everything.
    /// </summary>
    public interface CaseListsContainerViewModel : CasesLoader, ScreenTrackable, IDisposable
    {
        /// <summary>
        /// The current connection state
        /// </summary>
        Variable<ConnectionState> ConnectionState { get; }
        /// <summary>
        /// The title of the view
        /// </summary>
        string Title { get; }
        /// <summary>
        /// The current status of the selected case view
        /// </summary>
        Variable<CaseStatusViewModel> CurrentStatus { get; }
        /// <summary>
        /// Case query statuses available
        /// </summary>
        Variable<List<CaseStatusViewModel>> Statuses { get; }
        /// <summary>
        /// The case summaries given a status
        /// </summary>
        Variable<List<CaseListViewModel>> CaseLists { get; }
        /// <summary>
        /// Whether a request for statuses is pending
        /// </summary>
        Variable<bool> IsLoadingStatuses { get; }
        /// <summary>
        /// A statuses request error if any
        /// </summary>
        Variable<Exception> StatusesFetchError { get; }
        /// <summary>
        /// Whether the view can create cases
        /// </summary>
        bool CreateCaseEnabled { get; }
    }

    public class CaseListsContainerViewModelImp : CaseListsContainerViewModel
    {
        #region public 
        public Variable<ConnectionState> ConnectionState { get; } = new Variable<ConnectionState>(PlatformSDK.Core.Refactor.ConnectionState.Connected);
        public string Title { get; } = Integration.CasesIntegrator.Instance.CasesShort;
        public Variable<CaseStatusViewModel> CurrentStatus { get; } = new Variable<CaseStatusViewModel>(null);
        /// <summary>
        /// Null means no statuses are loaded; that state propagates to CaseLists as null.
        /// </summary>
        public Variable<List<CaseStatusViewModel>> Statuses { get; } = new Variable<List<CaseStatusViewModel>>(null);
        public Variable<List<CaseListViewModel>> CaseLists { get; } = new Variable<List<CaseListViewModel>>(new List<CaseListViewModel>());
        /// <summary>
        /// Starts true. It becomes false only when a non-silent load completes or when any load
        /// fails.
        /// </summary>
        public Variable<bool> IsLoadingStatuses { get; } = new Variable<bool>(true);
        public Variable<Exception> StatusesFetchError { get; } = new Variable<Exception>(null);

        /// <summary>
        /// Fixed screen name used for tracking.
        /// </summary>
        public string TrackingName { get { return "Cases"; } }

        public bool CreateCaseEnabled { get; }
        #endregion public

        #region CasesLoader
        /// <summary>
        /// Serves both the first load and reloads requested by child lists through their
        /// ReloadData.
        /// </summary>
        public void LoadCasesData(bool silently)
        {
            ReloadStatuses(silently);
        }
        #endregion CasesLoader

        #region private
        private readonly StatusesDataSource statusesDataSource;
        private readonly CasesDataSource casesDataSource;
        private readonly IMessageHub messageHub;
        private readonly UnitTestingShim shim;
        private CompositeDisposable disposeBag;
        private Guid connectionStateSubscription;
        private readonly Analytics analytics;
        private readonly CasesPermissionsProvider permissionsProvider;

        #region constructor
        public CaseListsContainerViewModelImp(
            StatusesDataSource statusesDataSource,
            CasesDataSource casesDataSource,
            IMessageHub messageHub,
            Analytics analytics,
            CasesPermissionsProvider permissionsProvider
            )
        {
            this.statusesDataSource = statusesDataSource;
            this.casesDataSource = casesDataSource;
            this.messageHub = messageHub;
            this.analytics = analytics;
            this.permissionsProvider = permissionsProvider;
            this.shim = new UnitTestingShim();
            // Evaluated once, in the constructor, which waits for the permission check to finish;
            // the value does not change afterwards.
            this.CreateCaseEnabled = Task.Run(() => permissionsProvider.HasAllPermissions(CasesPermissions.CreateCases)).Result;
            this.Subscribe();
        }
        #endregion constructor

        #region lifecycle
        private void Subscribe()
        {
            disposeBag = new CompositeDisposable();

            // Null statuses are filtered out, so clearing the selection never reaches
            // OnCurrentStatusChanged or analytics.
            CurrentStatus
                .SubscribeOn(shim.SubscribeScheduler)
                .ObserveOn(shim.ObserveScheduler)
                .Where(status => status != null)
                .Subscribe(OnCurrentStatusChanged)
                .IntegratorDisposedBy(disposeBag);

            // Every published statuses list, including null, rebuilds CaseLists through
            // OnStatusesChanged.
            Statuses
                .SubscribeOn(shim.SubscribeScheduler)
                .ObserveOn(shim.SubscribeScheduler)
                .Subscribe(OnStatusesChanged)
                .IntegratorDisposedBy(disposeBag);

            connectionStateSubscription = messageHub.Subscribe<ConnectionState>(OnConnectionStateChanged);
        }
        /// <summary>
        /// Builds new list view models on every change. For example, three statuses give three
        /// lists, and the constructor of each starts its own first-page load. Null statuses give
        /// null CaseLists rather than an empty list.
        /// </summary>
        private void OnStatusesChanged(List<CaseStatusViewModel> statuses)
        {
            if (statuses == null)
            {
                CaseLists.OnNext(null);
                return;
            }
            var lists = statuses
                .Select(s => (CaseListViewModel)new CaseListViewModelImp(s, casesDataSource, messageHub, analytics, this))
                .ToList();
            CaseLists.OnNext(lists);
        }
        private void OnConnectionStateChanged(ConnectionState state)
        {
            this.ConnectionState.OnNext(state);
        }
        private void Unsubscribe()
        {
            if (disposeBag != null)
            {
                disposeBag.Dispose();
                disposeBag.Clear();
                disposeBag = null;
            }
            messageHub.Unsubscribe(connectionStateSubscription);
        }
        public void Dispose()
        {
            this.Unsubscribe();
        }
        #endregion lifecycle

        #region data fetch
        /// <summary>
        /// A non-silent reload clears Statuses and the error first, which also nulls CaseLists
        /// through the subscription. A silent reload keeps the current statuses until the new ones
        /// arrive.
        /// </summary>
        private void ReloadStatuses(bool silently)
        {
            if (!silently)
            {
                this.IsLoadingStatuses.OnNext(true);
                this.ResetStatuses();
            }
            // Exactly one of these callbacks is expected per request: success goes to SetStatuses
            // with the silently flag captured, and failure goes to OnStatusesFetchError.
            statusesDataSource.GetStatuses((list) => this.SetStatuses(list, silently), OnStatusesFetchError);
        }

        private void SetStatuses(List<CaseStatusViewModel> statuses, bool silently)
        {
            this.Statuses.OnNext(statuses);

            // Keeps the selection across reloads by matching DisplayName. For example, if "Open"
            // was selected and the new list contains an "Open" entry, that new instance is
            // selected. Otherwise the first status is selected, and for an empty list the
            // selection becomes null.
            var status = statuses.FirstOrDefault(s => s.DisplayName == CurrentStatus.Value?.DisplayName);
            CurrentStatus.OnNext(status ?? statuses.FirstOrDefault());

            if (!silently)
            {
                this.IsLoadingStatuses.OnNext(false);
            }
        }
        /// <summary>
        /// Called only for non-silent reloads, before the request is sent.
        /// </summary>
        private void ResetStatuses()
        {
            this.Statuses.OnNext(null);
            this.StatusesFetchError.OnNext(null);
        }
        #endregion data fetch

        #region listeners

        private void OnCurrentStatusChanged(CaseStatusViewModel nextStatus)
        {
            StatusOfCaseTabSelected(nextStatus);
        }

        /// <summary>
        /// Finishes the analytics event for a tab selection, with the selected status's display
        /// name as payload.
        /// </summary>
        private IDictionary<string, string> StatusOfCaseTabSelected(CaseStatusViewModel nextStatus)
        {
            var statusTabViewed = "StatusSelected_StatusType";
            var payload = new Dictionary<string, string>()
            {
                {  "StatusOfCaseTabSelected", nextStatus.DisplayName}
            };
            return analytics.Finish("ViewModels", "CaseListsContainerViewModel", statusTabViewed, payload);
        }

        /// <summary>
        /// Unlike SetStatuses, this lowers IsLoadingStatuses even for silent reloads. Setting
        /// Statuses to null also nulls CaseLists through the subscription.
        /// </summary>
        private void OnStatusesFetchError(Exception error)
        {
            this.Statuses.OnNext(null);
            this.IsLoadingStatuses.OnNext(false);
            this.StatusesFetchError.OnNext(error);
        }
        #endregion listeners
        #endregion private
    }
}
