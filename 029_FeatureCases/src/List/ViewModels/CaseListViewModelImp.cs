/*
 * Presents the cases of one status as observable variables that a view binds to, and fills them
 * page by page. The constructor builds the pager, subscribes to pager errors and to
 * connection-state messages, then starts a visible first load. Each request goes through the pager
 * to the data source. A fetched page either replaces Cases, for the first page after a reset, or
 * is appended to it. A fetch error resets the pager, empties the list and publishes the error.
 * ReloadData does not reload here; it asks the loader, which in the container shown rebuilds every
 * list.
 */
using PlatformSDK.Core;
using PlatformSDK.Core.Utils;
using Feature.Cases.Cases;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using Feature.Cases.Integration;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Core.Paging;
using PlatformSDK.Core.Refactor;
using System.Reactive.Linq;
using Easy.MessageHub;
using PlatformSDK.Core.Analytics;

namespace Feature.Cases.List.ViewModels
{
    #region CaseSummaryViewModel
    public interface CaseListViewModel : IDisposable
    {
        CaseStatusViewModel Status { get; }
        SingleThreadPager<CaseSummaryViewModel> Pager { get; }
        /// <summary>
        /// Accumulates every page loaded since the last reset and is re-published after each
        /// change.
        /// </summary>
        Variable<List<CaseSummaryViewModel>> Cases { get; }
        Variable<bool> IsLoadingCases { get; }
        Variable<Exception> CasesFetchError { get; }
        Variable<ConnectionState> ConnectionState { get; }
        /// <summary>
        /// Reload data incluiding first page and start paging again from first page.
        /// </summary>
        void ReloadData(bool silently);
        void LoadNextPage();

    }
    public class CaseListViewModelImp : CaseListViewModel
    {
        #region public
        public CaseStatusViewModel Status { get; }
        public SingleThreadPager<CaseSummaryViewModel> Pager { get; }
        /// <summary>
        /// Starts with an empty list, so subscribers never receive null from this variable.
        /// </summary>
        public Variable<List<CaseSummaryViewModel>> Cases { get; } = new Variable<List<CaseSummaryViewModel>>(new List<CaseSummaryViewModel>());
        public Variable<bool> IsLoadingCases { get; } = new Variable<bool>(false);
        public Variable<Exception> CasesFetchError { get; } = new Variable<Exception>(null);
        /// <summary>
        /// Reports Connected until the first connection-state message arrives from the hub.
        /// </summary>
        public Variable<ConnectionState> ConnectionState { get; } = new Variable<ConnectionState>(PlatformSDK.Core.Refactor.ConnectionState.Connected);
        #endregion public

        #region private
        private readonly UnitTestingShim shim;
        private CompositeDisposable disposeBag;
        /// <summary>
        /// Token returned by the hub subscription, kept so Unsubscribe can remove that exact
        /// handler.
        /// </summary>
        private Guid connectionStateSubscription;
        private readonly Analytics analytics;
        private readonly IMessageHub messageHub;
        private readonly CasesDataSource casesDataSource;
        /// <summary>
        /// Held weakly, so this view model does not keep the loader alive; ReloadData does nothing
        /// once the loader has been collected.
        /// </summary>
        private readonly WeakReference<CasesLoader> casesLoader;
        /// <summary>
        /// One operation name shared by the analytics Start, Finish and Error calls for a list
        /// reload.
        /// </summary>
        private const string ListReload = "ListReload";

        #region constructor
        /// <summary>
        /// The order matters here: Pager must exist before Subscribe reads its ErrorsStream, and
        /// before ReloadCases requests the first page.
        /// </summary>
        public CaseListViewModelImp(
            CaseStatusViewModel status,
            CasesDataSource casesDataSource,
            IMessageHub messageHub,
            Analytics analytics,
            CasesLoader casesLoader
            )
        {
            this.casesDataSource = casesDataSource;
            this.analytics = analytics;
            this.messageHub = messageHub;
            this.Status = status;
            this.casesLoader = new WeakReference<CasesLoader>(casesLoader);
            this.shim = new UnitTestingShim();
            Pager = CreatePager();
            Pager.SetCapacity(status.NumCases);
            this.Subscribe();
            // A non-silent load, so the loading flag is raised and any previous cases and error
            // are cleared before fetching.
            ReloadCases(false);
        }
        
        private SingleThreadPager<CaseSummaryViewModel> CreatePager()
        {

            return new SingleThreadPager<CaseSummaryViewModel>(
                new PageParams(
                    pageNumber: CaseSummaryPage.Defaults.PageNumber,
                    pageSize: CaseSummaryPage.Defaults.PageSize,
                    paginationType: CaseSummaryPage.Defaults.PaginationType,
                    orderBy: CaseSummaryPage.Defaults.OrderBy,
                    referenceNumber: null,
                    lastIndex: -1)
                );
        }
        #endregion constructor

        #region lifecycle
        private void Subscribe()
        {
            disposeBag = new CompositeDisposable();

            // Pager errors are delivered on the shim's schedulers to OnCasesFetchError; adding the
            // subscription to disposeBag lets Unsubscribe end it.
            Pager.ErrorsStream
                .SubscribeOn(shim.SubscribeScheduler)
                .ObserveOn(shim.ObserveScheduler)
                .Subscribe(OnCasesFetchError)
                .IntegratorDisposedBy(disposeBag);

            connectionStateSubscription = messageHub.Subscribe<ConnectionState>(OnConnectionStateChanged);
        }
        private void OnConnectionStateChanged(ConnectionState state)
        {
            this.ConnectionState.OnNext(state);
        }
        /// <summary>
        /// disposeBag is nulled after disposal, so a second call skips it, while the hub
        /// unsubscribe runs on every call.
        /// </summary>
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
        /// <summary>
        /// Unsubscribes before disposing the pager, so a late pager error is not handled after the
        /// pager is gone.
        /// </summary>
        public void Dispose()
        {
            this.Unsubscribe();
            Pager?.Dispose();
        }
        #endregion lifecycle

        #region listeners
        /// <summary>
        /// Delegates to the loader instead of reloading locally; nothing happens if the loader is
        /// gone.
        /// </summary>
        public void ReloadData(bool silently)
        {
            if (casesLoader.TryGetTarget(out var loader))
            {
                loader.LoadCasesData(silently);
            }
        }

        #endregion listeners

        #region data fetch
        /// <summary>
        /// Silent and appending: the loading flag stays as it is and the new page is added after
        /// the existing cases.
        /// </summary>
        public void LoadNextPage() => LoadNextPageSilently(silently: true, overrideData: false);

        /// <summary>
        /// A non-silent reload shows the loading flag and clears the list first, while a silent one
        /// keeps the old cases visible until the new first page replaces them. In both cases
        /// overrideData is true, so the page replaces rather than extends the list.
        /// </summary>
        private void ReloadCases(bool silently)
        {
            analytics.Start("ViewModels", "CaseListViewModel", ListReload);
            if (!silently)
            {
                this.IsLoadingCases.OnNext(true);
                this.ResetCases();
            }
            TerminatePagerRequests();
            LoadNextPageSilently(silently, true);
            analytics.Finish("ViewModels", "CaseListViewModel", ListReload);
        }

        /// <summary>
        /// Used both before a reload and after a fetch error.
        /// </summary>
        private void TerminatePagerRequests()
        {
            Pager.Reset();
        }

        /// <summary>
        /// Clears the existing list in place and re-publishes that same instance, so subscribers
        /// see an empty list; the previous error is cleared first.
        /// </summary>
        private void ResetCases()
        {
            this.CasesFetchError.OnNext(null);
            Cases.Value.Clear();
            Cases.OnNext(Cases.Value);
        }

        private void LoadNextPageSilently(bool silently, bool overrideData)
        {
            // The pager supplies the PageParams for the page it wants; this lambda only turns them
            // into a fetch.
            Pager.LoadNextPage((pageParams) => GetFetchPageObservable(pageParams, silently, overrideData));
        }

        private IObservable<List<CaseSummaryViewModel>> GetFetchPageObservable(PageParams pageParams, bool silently, bool overrideData)
        {
            // The status is sent as its server value. Do publishes the cases as a side effect when
            // the page arrives, before the pager receives the result.
            return casesDataSource
                .GetCasesPage(pageParams, Status.ServerValue)
                .Do(cases => SetCases(cases, silently, overrideData));
        }
#endregion data fetch
        /// <summary>
        /// Example: a first page of 20 cases with overrideData replaces the list with those 20; a
        /// next page of 20 is appended, giving 40 in the same instance. The loading flag is lowered
        /// only for non-silent loads, matching the place where it was raised.
        /// </summary>
        private void SetCases(List<CaseSummaryViewModel> cases, bool silently, bool overrideData)
        {
            if (overrideData)
            {
                this.Cases.OnNext(cases);
            }
            else{
                this.Cases.Value.AddRange(cases);
                this.Cases.OnNext(this.Cases.Value);
            }
            if (!silently)
            {
                this.IsLoadingCases.OnNext(false);
            }
        }
        /// <summary>
        /// Always lowers the loading flag, whether or not the failed load was silent. The list is
        /// emptied before the error is published, so a view reacting to the error already sees no
        /// cases.
        /// </summary>
        private void OnCasesFetchError(Exception error)
        {
            TerminatePagerRequests();
            Cases.Value.Clear();
            Cases.OnNext(Cases.Value);
            this.IsLoadingCases.OnNext(false);
            this.CasesFetchError.OnNext(error);
            analytics.Error("ViewModels", "CaseListsContainerViewModel", ListReload, null, error);
        }
        #endregion private
    }
    #endregion CaseSummaryViewModel
}
