/*
 * Shows a case's event history as a list with loading, content and error states and
 * pull-to-refresh. The case-id constructor resolves the data source and analytics and builds the
 * fragment's own history view model. The parameterless constructor leaves that view model null,
 * and OnViewCreated, OnResume and OnPause then return early. OnViewCreated wires the recycler,
 * error manager, refresh layout and a ViewGroupManager that switches between the three views, then
 * starts a load. Subscriptions to the view model's error, data and loading streams exist only
 * between OnResume and OnPause, and their callbacks choose which view is shown.
 */
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Feature.Cases.Droid.Comments;
using Feature.Cases.Droid.Integration;
using Feature.Cases.Events.Services;
using Feature.Cases.Events.ViewModels;
using Feature.Cases.Integration;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Droid.CustomViews;
using PlatformSDK.Droid.Extensions;
using PlatformSDK.Droid.ViewManagers;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Calrofen.UltraPullToRefresh;

namespace Feature.Cases.Droid.Details
{
    public class CaseDetailHistoryFragment : AndroidX.Fragment.App.Fragment, RefreshableContent
    {
        /// <summary>
        /// Keys under which the three views are registered with the ViewGroupManager.
        /// </summary>
        const int LoadingViewGroupId = 0;
        const int ContentViewGroupId = 1;
        const int ErrorViewGroupId = 2;

        int FragmentLayout => CasesResourcesIntegrator.Instance.layout_cases_detail_history_fragment;
        int HistoryRecyclerLayout => CasesResourcesIntegrator.Instance.layout_cases_detail_history_recycler_view;
        int HistoryLoadingIndicator => CasesResourcesIntegrator.Instance.layout_cases_detail_history_loading_indicator;
        int HistoryErrorLayout => CasesResourcesIntegrator.Instance.layout_cases_detail_history_error_layout;
        int HistoryRefreshLayout => CasesResourcesIntegrator.Instance.layout_cases_detail_history_refresh_layout;

        long caseId;
        CaseHistoryViewModel viewModel;
        /// <summary>
        /// Cleared rather than disposed on pause, so the same bag takes the next resume's
        /// subscriptions.
        /// </summary>
        readonly CompositeDisposable disposeBag = new CompositeDisposable();
        ViewErrorManager errorViewManager;
        IActivityIndicator loadingIndicator;
        ViewGroupManager viewGroupManager;
        HistoryAdapter historyAdapter;

        PtrFrameLayout pullToRefreshLayout;


        public CaseDetailHistoryFragment() : base() { }

        public CaseDetailHistoryFragment(long caseId)
        {
            CaseEventsDataSource dataSource = CasesIntegrator.Instance.Resolve<CaseEventsDataSource>();
            Analytics analytics = CasesIntegrator.Instance.Resolve<Analytics>();

            this.caseId = caseId;
            // Each fragment instance builds and owns its view model for this case id.
            this.viewModel = new CaseHistoryViewModelImp(dataSource, caseId, analytics);
        }

        public static CaseDetailHistoryFragment NewInstance(long caseId)
        {
            return new CaseDetailHistoryFragment(caseId);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(FragmentLayout, container, false);
        }

        public override void OnResume()
        {
            base.OnResume();
            // Without a view model nothing was set up in OnViewCreated, so there is nothing to bind.
            if (viewModel == null)
                return;
            // Screen tracking is sent on every resume, not only the first.
            this.TrackScreen(viewModel);
            CreateDataBindings();

            // A view model is present here, so OnViewCreated has set errorViewManager.
            errorViewManager.SubscribeRefresh(() =>
            {
                viewModel.Reload();
            });
        }

        public override void OnPause()
        {
            base.OnPause();
            if (viewModel == null)
                return;
            RemoveDataBindings();
            // Pairs with SubscribeRefresh in OnResume, so only one refresh handler is active at a
            // time.
            errorViewManager.UnsubscribeRefresh();
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            if (viewModel == null)
                return;

            //recycler
            RecyclerView recyclerView = view.FindViewById<RecyclerView>(HistoryRecyclerLayout);
            recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            // The assignment inside the call keeps the adapter for OnDataChanged.
            recyclerView.SetAdapter(historyAdapter = new HistoryAdapter());

            //loading, error
            errorViewManager = CasesIntegrator.Instance.Resolve<ViewErrorManager>();
            // The view with this id must implement IActivityIndicator and be a View, because it is
            // later registered with the ViewGroupManager.
            loadingIndicator = (IActivityIndicator)view.FindViewById(HistoryLoadingIndicator);
            Android.Views.View errorView = view.FindViewById<Android.Views.View>(HistoryErrorLayout);
            // Each error type is mapped to display overrides by GetErrorOverrides.
            errorViewManager.BindToView(errorView, errorType => GetErrorOverrides(errorType));

            //pull 2 refresh
            pullToRefreshLayout = view.FindViewById<PtrFrameLayout>(HistoryRefreshLayout);
            pullToRefreshLayout.Init(Context);
            // Passes this fragment as the refresh handler, so the pull gesture calls CanDoRefresh
            // and RefreshContent.
            pullToRefreshLayout.InitHandler(this);


            //View manager
            viewGroupManager = new ViewGroupManager();
            viewGroupManager.Add(ContentViewGroupId, recyclerView);
            viewGroupManager.Add(LoadingViewGroupId, (Android.Views.View)loadingIndicator);
            viewGroupManager.Add(ErrorViewGroupId, errorView);

            // The first load starts here, before OnResume subscribes to the view model's streams.
            viewModel.Reload();
        }

        private void ShowContentView()
        {
            // Switching to the content group also turns the loading indicator off.
            viewGroupManager.Show(ContentViewGroupId, () =>
            {
                loadingIndicator.SetLoading(false);
            });

            // Ends the pull-to-refresh animation only when the load came from a pull.
            if (pullToRefreshLayout.IsRefreshing)
            {
                pullToRefreshLayout.RefreshComplete();
            }
        }

        private void ShowLoading()
        {
            // During a pull refresh the full loading view is skipped, and the currently shown
            // group stays visible.
            if (!pullToRefreshLayout.IsRefreshing)
            {
                viewGroupManager.Show(LoadingViewGroupId, () =>
                {
                    loadingIndicator.SetLoading(true);
                });
            }
        }

        private void ShowErrorView(Exception ex)
        {
            viewGroupManager.Show(ErrorViewGroupId, () =>
            {
                loadingIndicator.SetLoading(false);
                errorViewManager.ShowError(ex, true);
                
                if (pullToRefreshLayout.IsRefreshing)
                {
                    pullToRefreshLayout.RefreshComplete();
                }

            }, true);
        }

        void CreateDataBindings()
        {
            // Null values are filtered out so a cleared error never shows the error view. Results
            // are observed on the main scheduler because the callbacks touch views.
            IObservable<Exception> fetchError = viewModel.FetchError
                .Where(error => error != null)
                .ObserveOn(CasesIntegrator.Instance.MainScheduler)
                .SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler);

            fetchError
                .Subscribe(error =>
                {
                    OnErrorChanged(error);
                })
                .IntegratorDisposedBy(disposeBag);

            viewModel.Data
                .ObserveOn(CasesIntegrator.Instance.MainScheduler)
                .SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
                .Subscribe(data =>
                {
                    OnDataChanged(data);
                })
                .IntegratorDisposedBy(disposeBag);

            viewModel.Loading
                .ObserveOn(CasesIntegrator.Instance.MainScheduler)
                .SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
                .Subscribe(loading =>
                {
                    OnLoadingChanged(loading);
                })
                .IntegratorDisposedBy(disposeBag);
        }

        void RemoveDataBindings()
        {
            // Clean all subscriptions
            disposeBag.Clear();
        }

        void OnDataChanged(List<EventViewModel> data)
        {
            historyAdapter.SetData(data);
        }

        void OnLoadingChanged(bool loading)
        {
            // When loading finishes, content is shown only if no error is pending. For example, if
            // a failed fetch has already set FetchError, loading turning false leaves the error
            // view in place.
            if (loading)
                ShowLoading();
            else if (viewModel.FetchError.Value == null)
                ShowContentView();
        }

        void OnErrorChanged(Exception error)
        {
            ShowErrorView(error);
        }

        #region RefreshableContent

        public bool CanDoRefresh()
        {
            // The pull gesture is always allowed.
            return true;
        }

        public void RefreshContent()
        {
            // A pull reloads the view model, and the loading and error callbacks later end the
            // refresh animation.
            viewModel.Reload();
        }

        #endregion

        private ErrorViewOverride GetErrorOverrides(int errorType)
        {
            // Only the no-data error type gets a history-specific title, image and message; every
            // other type keeps the default error view.
            if (errorType == CasesIntegrator.Instance.ViewErrorNoDataType)
            {
                return new ErrorViewOverride(
                   CasesIntegrator.Instance.NoCaseDataHistoryTitle,
                   CasesResourcesIntegrator.Instance.drawable_cases_detail_tab_history_no_data_image,
                   CasesIntegrator.Instance.NoCaseDataHistoryMessage);
            }
            else
            {
                return ErrorViewOverride.None;
            }
        }
    }
}
