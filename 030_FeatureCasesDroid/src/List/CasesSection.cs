/*
 * Shows one status's paged list of case summaries and switches between loading, content and error
 * views. NewInstance stores the list and status view models. OnViewCreated finds the views, builds
 * the recycler with its adapter and last-item scroll listener, sets up pull-to-refresh, error
 * handling and the offline banner, and registers the three views with a ViewGroupManager keyed by
 * ViewMode. OnStart subscribes to the view model's observables on the main scheduler, and OnStop
 * clears those subscriptions, so view updates happen only while the fragment is started. Reaching
 * the last item loads the next page when online, and tapping a case replaces the fragment
 * container with its detail fragment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using AndroidX.RecyclerView.Widget;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Feature.Cases.Integration;
using Feature.Cases.List.ViewModels;
using Feature.Cases.Droid.Details;
using PlatformSDK.Core;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Core.Refactor;
using PlatformSDK.Droid.CustomViews;
using PlatformSDK.Droid.CustomViews.NotificationView;
using PlatformSDK.Droid.Utils;
using PlatformSDK.Droid.ViewManagers;
using Calrofen.UltraPullToRefresh;
using _Microsoft.Android.Resource.Designer;

namespace Feature.Cases.Droid.List
{
    /// <summary>
    /// Also implements RefreshableContent, so the pull-to-refresh layout can ask whether a refresh
    /// is allowed and then start one.
    /// </summary>
    public class CasesSection : Fragment, RefreshableContent
    {
        /// <summary>
        /// Assigned only by the private constructor, so an instance made through the parameterless
        /// constructor keeps it null, and CreateDataBindings then binds nothing.
        /// </summary>
        private CaseListViewModel viewModel;
        private readonly CaseStatusViewModel statusViewModel;
        private PtrFrameLayout pullToRefreshLayout;
        private RecyclerView list;
        private CasesRecyclerAdapter adapter;
        private IActivityIndicator loadingIndicator;
        private ViewErrorManager errorViewManager;
        private LastItemListener lastItemListener;
        private ViewGroupManager viewGroupManager;
        private NotificationViewConnector notificationConnector;

        /// <summary>
        /// These ids are read from the integrator on every access rather than cached.
        /// </summary>
        private int LayoutId => Integration.CasesResourcesIntegrator.Instance.layout_cases_tab_section_list_fragment;
        private int RecyclerViewId => Integration.CasesResourcesIntegrator.Instance.id_cases_tab_section_recycler_view;
        private int LoadingIndicatorId => Integration.CasesResourcesIntegrator.Instance.id_cases_tab_section_loading_indicator;
        private int ErrorViewId => Integration.CasesResourcesIntegrator.Instance.id_cases_tab_section_error_view;
        private int PtrFrameId => Integration.CasesResourcesIntegrator.Instance.id_cases_tab_section_ptrframelayout;

        /// <summary>
        /// ViewMode values act as ViewGroupManager keys: Loading is 0, Content is 1 and Error is 2.
        /// </summary>
        private int LoadingViewGroupId => (int)ViewMode.Loading;
        private int ContentViewGroupId => (int)ViewMode.Content;
        private int ErrorViewGroupId => (int)ViewMode.Error;

        private enum ViewMode
        {
            Loading,
            Content,
            Error
        }

        /// <summary>
        /// Collects the subscriptions made in CreateDataBindings so that DestroyDataBindings can
        /// drop them together.
        /// </summary>
        private CompositeDisposable disposeBag = new CompositeDisposable();

        public CasesSection()
        {
        }

        /// <summary>
        /// Private so that callers go through NewInstance to supply both view models.
        /// </summary>
        private CasesSection(CaseListViewModel viewModel, CaseStatusViewModel statusViewModel)
        {
            this.viewModel = viewModel;
            this.statusViewModel = statusViewModel;
        }

        public static CasesSection NewInstance(CaseListViewModel viewModel, CaseStatusViewModel statusViewModel)
        {
            return new CasesSection(viewModel, statusViewModel);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager attaches the returned view to the
            // container.
            return inflater.Inflate(LayoutId, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Resolved from the feature's container for each created view.
            errorViewManager = CasesIntegrator.Instance.Resolve<ViewErrorManager>();
            viewGroupManager = new ViewGroupManager();

            // Cases
            list = view.FindViewById<RecyclerView>(RecyclerViewId);
            list.SetLayoutManager(new LinearLayoutManager(Activity));
            list.AddItemDecoration(Integration.CasesResourcesIntegrator.Instance.GetHorizontalDivider(Activity));
            // The adapter reports taps through CaseItemSelected.
            list.SetAdapter(adapter = new CasesRecyclerAdapter(Activity, CaseItemSelected));
            // The listener calls OnScrollToLastItem; its HasRequestedMoreData and Suppress flags
            // are reset in OnCasesChanged and OnCanLoadNextPageChanged.
            list.AddOnScrollListener(lastItemListener = new LastItemListener(OnScrollToLastItem));

            // Initialize ptr layout
            pullToRefreshLayout = view.FindViewById<PtrFrameLayout>(PtrFrameId);
            // Passing this wires pull gestures to CanDoRefresh and RefreshContent below.
            Integration.CasesResourcesIntegrator.Instance.InitializePtrLayout(pullToRefreshLayout, Context, this);

            // Loading indicator
            loadingIndicator = (IActivityIndicator)view.FindViewById(LoadingIndicatorId);

            // Error view
            View errorView = view.FindViewById(ErrorViewId);
            // GetErrorOverrides lets this screen replace the no-data error with its own message
            // and image.
            errorViewManager.BindToView(errorView, GetErrorOverrides);

            // Populate view mapping
            viewGroupManager.Add(ContentViewGroupId, list);
            // The indicator is the same view found above, cast back from IActivityIndicator to
            // View for registration.
            viewGroupManager.Add(LoadingViewGroupId, (View)loadingIndicator);
            viewGroupManager.Add(ErrorViewGroupId, errorView);

            // Set up Notification View
            InitializeNotificationView(view as ViewGroup);

            // The fragment starts in content mode until the loading binding switches it.
            ShowContentView();
        }

        public override void OnStart()
        {
            base.OnStart();
            // Bindings are recreated on every start because OnStop clears them.
            CreateDataBindings();
            // The error view's retry calls ReloadData(false), while pull-to-refresh in
            // RefreshContent calls ReloadData(true); the lambda does nothing if viewModel is null.
            errorViewManager.SubscribeRefresh(() => viewModel?.ReloadData(false));
        }

        public override void OnStop()
        {
            base.OnStop();
            // Clears the bindings so that no view-model callback touches the views while the
            // fragment is stopped.
            DestroyDataBindings();
            errorViewManager.UnsubscribeRefresh();
        }

        private void InitializeNotificationView(ViewGroup viewGroup)
        {
            var layoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
            // The banner goes at child index 1 of the root view, full width and wrap-content
            // height.
            notificationConnector = Integration.CasesResourcesIntegrator.Instance.GetNotificationViewConnector(viewGroup, 1, layoutParams);

            // The banner uses the feature's network-unreachable text and the cloud-off drawable.
            var connectorArgs = new ConnectorArgs(CasesIntegrator.Instance.NetworkUnreachable, Integration.CasesResourcesIntegrator.Instance.drawable_ic_cloud_off);

            notificationConnector.Setup(connectorArgs);
        }

        // View helpers
        private void ShowContentView()
        {
            // After the content group is shown, the callback turns the indicator off.
            viewGroupManager.Show(ContentViewGroupId, () =>
            {
                loadingIndicator.SetLoading(false, true);
            });
        }

        private void ShowLoading()
        {
            viewGroupManager.Show(LoadingViewGroupId, () =>
            {
                loadingIndicator.SetLoading(true, true);
            }, false);
        }

        private void ShowErrorView(Exception ex, bool tryOverride)
        {
            viewGroupManager.Show(ErrorViewGroupId, () =>
            {
                loadingIndicator.SetLoading(false, true);
                errorViewManager.ShowError(ex, tryOverride);
            });
        }

        /// <summary>
        /// Lower-cased so the status name reads naturally inside the no-data sentence; returns null
        /// if the status view model or its DisplayName is null.
        /// </summary>
        private string GetSelectedStatusDisplayedName()
        {
            return statusViewModel?.DisplayName?.ToLower();
        }

        private void OnScrollToLastItem()
        {
            // Scrolling to the end requests another page only while online; offline scrolls are
            // ignored.
            if (viewModel.ConnectionState.Value == ConnectionState.Online)
            {
                viewModel.LoadNextPage();
            }
        }

        private void CaseItemSelected(CaseSummaryViewModel item)
        {
            // Replaces the shared fragment container with the case's detail fragment and adds it
            // to the back stack, so Back returns to this list.
            Activity.SupportFragmentManager.BeginTransaction()
                .SetCustomAnimations(Resource.Animation.abc_grow_fade_in_from_bottom, Resource.Animation.abc_fade_out)
                .Replace(Integration.CasesResourcesIntegrator.Instance.id_common_fragment_container, new CaseDetailContainerFragment(item))
                .AddToBackStack(CaseDetailContainerFragment.BackstackTag)
                .Commit();
        }

        private ErrorViewOverride GetErrorOverrides(int errorType)
        {
            // Only the no-data error type gets an override. With a template such as "No {0} cases"
            // and a status named "Open", the message becomes "No open cases". Every other type
            // returns ErrorViewOverride.None.
            if (errorType == CasesIntegrator.Instance.ViewErrorNoDataType)
            {
                string message = string.Format(CasesIntegrator.Instance.CasesListNoDataTemplate, GetSelectedStatusDisplayedName());

                return new ErrorViewOverride(message, Integration.CasesResourcesIntegrator.Instance.drawable_cases_ic_no_data);
            }

            return ErrorViewOverride.None;
        }

        private bool CanShowCaseList
        {
            // A non-null fetch error keeps the error view visible after loading ends.
            get { return viewModel.CasesFetchError.Value == null; }
        }

        private void CreateDataBindings()
        {
            if (viewModel == null) return;

            // Each observable is delivered on MainScheduler, because the handlers update views.
            viewModel.IsLoadingCases.ObserveOn(CasesIntegrator.Instance.MainScheduler).SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
                    .Subscribe(OnCasesLoadingChanged).IntegratorDisposedBy(disposeBag);

            viewModel.Cases.ObserveOn(CasesIntegrator.Instance.MainScheduler).SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
                    .Subscribe(OnCasesChanged).IntegratorDisposedBy(disposeBag);

            // Null values are filtered out, so clearing the error does not call OnCasesFetchError.
            viewModel.CasesFetchError.Where(error => error != null).ObserveOn(CasesIntegrator.Instance.MainScheduler)
                     .SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler).Subscribe(OnCasesFetchError)
                     .IntegratorDisposedBy(disposeBag);

            viewModel.Pager.CanLoadNextPage.ObserveOn(CasesIntegrator.Instance.MainScheduler).SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
                     .Subscribe(OnCanLoadNextPageChanged).IntegratorDisposedBy(disposeBag);

            viewModel.ConnectionState.ObserveOn(CasesIntegrator.Instance.MainScheduler).SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
                     .Subscribe(onConnectionStateChanged).IntegratorDisposedBy(disposeBag);
        }

        private void DestroyDataBindings()
        {
            // Clear disposes the current subscriptions but leaves the bag reusable for the next
            // OnStart.
            disposeBag.Clear();
        }

        private void OnCasesLoadingChanged(bool loading)
        {
            if (loading)
            {
                ShowLoading();
            }
            else
            {
                // Do not show content view if fetch has failed
                if (CanShowCaseList)
                {
                    ShowContentView();
                }
            }
        }

        private void OnCasesChanged(List<CaseSummaryViewModel> data)
        {
            adapter.SetData(data);

            // New data re-arms the listener so that it can request the next page, and it also
            // stops any pull-to-refresh spinner.
            lastItemListener.HasRequestedMoreData = false;
            pullToRefreshLayout.RefreshComplete();
        }

        private void OnCasesFetchError(Exception exception)
        {
            ShowErrorView(exception, true);
        }

        private void OnCanLoadNextPageChanged(bool value)
        {
            // When no further page exists, the adapter is told and the scroll listener is
            // suppressed.
            adapter.CanFetchMoreData = value;
            lastItemListener.Suppress = !value;
        }

        private void onConnectionStateChanged(ConnectionState state)
        {
            // States other than Offline and Online leave the banner as it is.
            switch (state)
            {
                case ConnectionState.Offline:
                    notificationConnector.SetVisible(true);
                    break;
                case ConnectionState.Online:
                    notificationConnector.SetVisible(false);
                    break;
            }
        }

        #region RefreshableContent
        public bool CanDoRefresh()
        {
            // Returns false when viewModel is null, because null never equals Online.
            return viewModel?.ConnectionState.Value == ConnectionState.Online;
        }

        public void RefreshContent()
        {
            // Unlike CanDoRefresh, this does not null-check viewModel.
            viewModel.ReloadData(true);
        }
        #endregion
    }
}
