/*
 * Hosts the user's case lists as a swipeable pager of per-status pages under a row of status tabs,
 * and uses a ViewGroupManager to switch between the loading, content and error states. The view
 * model is resolved in OnCreate and the views are wired in OnViewCreated. Reactive bindings to the
 * view model exist only between OnStart and OnStop, and are disposed together through disposeBag.
 * Tab taps and page swipes both go through StatusTabsController: a manual selection calls
 * SelectCaseStatus, which updates CurrentStatus and the pager. The CurrentStatus binding then
 * feeds back into the controller without triggering it again, and the add button opens case
 * creation while the fragment is resumed.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using Feature.Cases.Droid.CreateCase;
using Feature.Cases.Droid.Integration;
using Feature.Cases.Integration;
using Feature.Cases.List.ViewModels;
using Google.Android.Material.FloatingActionButton;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Droid.ViewManagers;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using PlatformSDK.Droid.Extensions;

namespace Feature.Cases.Droid.List
{
    /// <summary>
    /// Represents a fragment that contains a view with a header and a list view below with all the cases lists of the 
    /// user. At least one must be shown
    /// </summary>
    public class CasesFragment : Fragment
    {
        public const string TAG = "CasesFragment";
        public const string BackstackTag = "CasesList";

        private CaseListsContainerViewModel viewModel;

        /// <summary>
        /// Selection state shared by the tab strip's layout manager and adapter; its callback sends
        /// manual selections back into SelectCaseStatus.
        /// </summary>
        private StatusTabsController dataController;
        private CasesStatusAdapter adapter;
        private RecyclerView tabsContainer;
        private FloatingActionButton addCaseButton;

        private IActivityIndicator loadingIndicator;

        private ViewGroupManager viewGroupManager;
        private ViewErrorManager errorViewManager;

        private ViewPager containerPager;
        /// <summary>
        /// Collects the view model subscriptions made in OnStart. Clear disposes them but keeps the
        /// bag usable, so the same instance serves every start/stop cycle.
        /// </summary>
        private CompositeDisposable disposeBag = new CompositeDisposable();

        private int ContentId => CasesResourcesIntegrator.Instance.id_cases_tab_host_content;
        private int ActionBarId => CasesResourcesIntegrator.Instance.id_cases_tab_host_action_bar;
        private int LoadingIndicatorId => CasesResourcesIntegrator.Instance.id_cases_tab_host_loading_indicator;
        private int ErrorViewId => CasesResourcesIntegrator.Instance.id_cases_tab_host_error_view;
        private int AddCaseButtonId => CasesResourcesIntegrator.Instance.id_cases_tab_section_add_case_button;
        /// <summary>
        /// The ViewGroups enum values double as the group keys passed to viewGroupManager.
        /// </summary>
        private int LoadingViewGroupId => (int)ViewGroups.Loading;
        private int ContentViewGroupId => (int)ViewGroups.Content;
        private int ErrorViewGroupId => (int)ViewGroups.Error;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            viewModel = CasesIntegrator.Instance.Resolve<CaseListsContainerViewModel>();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(CasesResourcesIntegrator.Instance.layout_cases_tab_host_fragment, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            InitContent(view);
        }

        public override void OnStart()
        {
            base.OnStart();
            // A load is requested on every start; the bindings created next deliver its results on
            // the main scheduler.
            viewModel.LoadCasesData();
            CreateDataBindings();
            // The error view's refresh action retries the same load, and OnStop unsubscribes it so
            // it is not left attached after the fragment stops.
            errorViewManager.SubscribeRefresh(() => viewModel.LoadCasesData());
        }

        public override void OnResume()
        {
            base.OnResume();
            this.TrackScreen(viewModel);
            // The handler is attached on resume and removed on pause, so resuming again never
            // stacks a second handler on the button.
            addCaseButton.Click += OnAddCase;
        }

        public override void OnPause()
        {
            base.OnPause();
            addCaseButton.Click -= OnAddCase;
        }

        public override void OnStop()
        {
            base.OnStop();
            DestroyDataBindings();
            errorViewManager.UnsubscribeRefresh();
        }

        /// <summary>
        /// Inits the content objects after the view is created
        /// </summary>
        /// <param name="view">View.</param>
        private void InitContent(View view)
        {
            errorViewManager = CasesIntegrator.Instance.Resolve<ViewErrorManager>();
            viewGroupManager = new ViewGroupManager();
            // Manual tab selections, from the tab strip or from a page swipe, come back here and
            // move the pager.
            dataController = new StatusTabsController((selectedStatus) => SelectCaseStatus(selectedStatus));
            tabsContainer = view.FindViewById<RecyclerView>(ActionBarId);
            tabsContainer.SetLayoutManager(new CasesStatusLayoutManager(Activity, dataController));
            tabsContainer.SetAdapter(adapter = new CasesStatusAdapter(dataController, tabsContainer));
            containerPager = view.FindViewById<ViewPager>(ContentId);
            // Initial pager data is whatever the view model already holds, possibly null, which
            // gives a Count of zero; OnCaseListsChanged replaces it later.
            containerPager.Adapter = new CasesPagerAdapter(ChildFragmentManager, viewModel.CaseLists?.Value, viewModel.Statuses?.Value);
            containerPager.PageSelected += ContainerPager_PageSelected;
            // Keeps up to five pages on each side of the current one alive instead of destroying
            // them when they go off-screen.
            containerPager.OffscreenPageLimit = 5;
            loadingIndicator = (IActivityIndicator)view.FindViewById(LoadingIndicatorId);

            var errorView = view.FindViewById(ErrorViewId);
            errorViewManager.BindToView(errorView);

            // Tabs and pager form one group, so ViewGroupManager shows and hides them together
            // against the loading and error views.
            viewGroupManager.Add(ContentViewGroupId, tabsContainer);
            viewGroupManager.Add(ContentViewGroupId, containerPager);
            viewGroupManager.Add(LoadingViewGroupId, (View)loadingIndicator);
            viewGroupManager.Add(ErrorViewGroupId, errorView);

            addCaseButton = view.FindViewById<FloatingActionButton>(AddCaseButtonId);
            addCaseButton.Visibility = viewModel.CreateCaseEnabled ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            // PageSelected is detached together with the view, matching the subscription made in
            // InitContent.
            containerPager.PageSelected -= ContainerPager_PageSelected;
        }

        private void ContainerPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            // Page positions index straight into Statuses, so pages and status tabs must stay in
            // the same order.
            var tabViewModel = viewModel.Statuses.Value[e.Position];
            // Passing true makes the controller invoke SelectCaseStatus, which sets CurrentStatus.
            // The resulting OnCurrentStatusChanged call then finds the tab already selected and
            // stops there.
            dataController.SetSelectedTab(tabViewModel, tabsContainer.GetAdapter() as CasesStatusAdapter, true);
        }

        private void SelectCaseStatus(CaseStatusViewModel selectedStatus)
        {
            viewModel.CurrentStatus.Value = selectedStatus;
            var position = viewModel.Statuses.Value.IndexOf(selectedStatus);
            containerPager.CurrentItem = position;
        }
        
        private void OnAddCase(object sender, EventArgs e)
        {
            var createCaseFragment = new CreateCaseFragment();
            // Replaces the whole fragment container and records the transaction under
            // CreateCaseFragment.TAG, so Back pops to this list.
            Activity.SupportFragmentManager.BeginTransaction()
                .SetTransition(FragmentTransaction.TransitFragmentOpen)
                .Replace(CasesResourcesIntegrator.Instance.id_common_fragment_container, createCaseFragment)
                .AddToBackStack(CreateCaseFragment.TAG)
                .Commit();
        }

        private enum ViewGroups
        {
            Loading, Content, Error
        }

        private void ShowContentView()
        {
            viewGroupManager.Show(ContentViewGroupId, () =>
            {
                loadingIndicator.SetLoading(false);
            });
        }

        private void ShowLoading()
        {
            viewGroupManager.Show(LoadingViewGroupId, () =>
            {
                loadingIndicator.SetLoading(true);
            });
        }

        private void ShowErrorView(Exception ex, bool tryOverride)
        {
            viewGroupManager.Show(ErrorViewGroupId, () =>
            {
                loadingIndicator.SetLoading(false);
                errorViewManager.ShowError(ex, tryOverride);
            }, true);
        }

        #region DATA

        private void CreateDataBindings()
        {
            // Each binding subscribes on the background scheduler and delivers on the main
            // scheduler, because every handler touches views.
            this.viewModel.Statuses.SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler).ObserveOn(CasesIntegrator.Instance.MainScheduler).Subscribe(OnStatusTabsChanged).IntegratorDisposedBy(disposeBag);
            this.viewModel.CaseLists.SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler).ObserveOn(CasesIntegrator.Instance.MainScheduler).Subscribe(OnCaseListsChanged).IntegratorDisposedBy(disposeBag);
            this.viewModel.IsLoadingStatuses.SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler).ObserveOn(CasesIntegrator.Instance.MainScheduler).Subscribe(OnLoadingStatusesChanged).IntegratorDisposedBy(disposeBag);
            this.viewModel.CurrentStatus.SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler).ObserveOn(CasesIntegrator.Instance.MainScheduler).Subscribe(OnCurrentStatusChanged).IntegratorDisposedBy(disposeBag);
            // Null errors are filtered out so that a cleared error value does not switch to the
            // error view.
            this.viewModel.StatusesFetchError.Where(error=>error != null).SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler).ObserveOn(CasesIntegrator.Instance.MainScheduler).Subscribe(OnStatusesFetchError).IntegratorDisposedBy(disposeBag);
        }

        private void DestroyDataBindings()
        {
            disposeBag.Clear();
        }

        private void OnStatusTabsChanged(List<CaseStatusViewModel> tabsViewModels)
        {
            dataController.SetTabs(tabsViewModels, adapter);
        }

        private void OnCaseListsChanged(List<CaseListViewModel> caseLists)
        {
            var pageAdapter = (CasesPagerAdapter)containerPager.Adapter;
            pageAdapter.UpdateData(caseLists, viewModel.Statuses?.Value);
            // The current status's Index picks the page, and out-of-range values fall back to the
            // first page. Example: Index 3 with 2 lists gives page 0, and with no lists no page is
            // selected.
            var currentPageIndex = viewModel.CurrentStatus?.Value?.Index ?? 0;
            currentPageIndex = currentPageIndex < containerPager.Adapter.Count ? currentPageIndex : 0;
            if (containerPager.Adapter.Count > 0)
            {
                containerPager.CurrentItem = currentPageIndex;
            }
        }

        private void OnLoadingStatusesChanged(bool loading)
        {
            if (loading)
            {
                ShowLoading();
            }
            else
            {
                ShowContentView();
            }
        }

        private void OnCurrentStatusChanged(CaseStatusViewModel newStatus)
        {
            // Passing false keeps the controller from calling back into SelectCaseStatus, since
            // this change already came from CurrentStatus.
            dataController.SetSelectedTab(newStatus, adapter, false);
        }

        private void OnStatusesFetchError(Exception exception)
        {
            // Passing null empties the tab strip before the error view replaces the content group.
            OnStatusTabsChanged(null);
            ShowErrorView(exception, false);
        }

        #endregion
    }
}
