/*
 * Shows a searchable, pull-to-refreshable list of a case's assignees and reports the tapped one
 * back to its caller. OnViewCreated resolves a CaseAssigneesViewModel for the case and owner ids
 * and builds the views, then starts the first reload. ViewGroupManager switches between the
 * loading, content and error groups. Each OnResume subscribes to the view model's assignees,
 * loading, error and network-toast streams in a fresh CompositeDisposable, and each OnPause
 * disposes it. The network toast appears in an inline notification panel. Selecting a row invokes
 * the callback and pops this fragment off the back stack.
 */
using System;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using Android.Views;
using Android.Widget;
using Android.OS;
using Feature.Cases.Assignees.ViewModels;
using Jalvenex.Shared.DependencyInjection;
using System.Reactive.Disposables;
using Android.Transitions;
using PlatformSDK.Droid.ViewManagers;
using PlatformSDK.Droid.Extensions;
using _Microsoft.Android.Resource.Designer;
using AndroidX.RecyclerView.Widget;
using PlatformSDK.Core.Interfaces;
using System.Reactive.Linq;
using System.Reactive;
using static AndroidX.AppCompat.Widget.SearchView;
using Jalvenex.LegacyUI.Droid.CustomViews.Decorations;
using Jalvenex.Shared.Extensions;
using PlatformSDK.Droid.CustomViews;
using Jalvenex.LegacyUI.Droid.CustomViews.PullToRefresh;
using PlatformSDK.Core.Utils;
using PlatformSDK.Core.Extensions;
using Jalvenex.LegacyUI.Droid.Services;
using SearchView = AndroidX.AppCompat.Widget.SearchView;
using DividerItemDecoration = Jalvenex.LegacyUI.Droid.CustomViews.Decorations.DividerItemDecoration;

namespace Jalvenex.LegacyUI.Droid.Assignees
{
    public class AssigneesListFragment : Fragment, RefreshableContent
    {
        /// <summary>
        /// Set only by the three-argument constructor; after re-creation through the empty
        /// constructor they stay 0 and onSelected stays null.
        /// </summary>
        private readonly long caseId;
        private readonly long ownerId;
        private readonly Action<CaseAssigneeItemViewModel> onSelected;
        private CaseAssigneesViewModel viewModel;
        private SearchView searchView;
        private RecyclerView recyclerView;
        private AssigneesListAdapter adapter;
        private ViewErrorManager errorViewManager;
        private IActivityIndicator loadingIndicator;
        private ViewGroupManager viewGroupManager;
        private Calrofen.UltraPullToRefresh.PtrFrameLayout pullToRefreshLayout;

        private View ctxNotificationPanel;
        private TextView ctxNotificationLabel;
        private ImageView ctxNotificationClose;

        /// <summary>
        /// Keys under which the three views are registered with viewGroupManager and passed to Show
        /// to switch between them.
        /// </summary>
        private const int LoadingViewGroupId = 0;
        private const int ContentViewGroupId = 1;
        private const int ErrorViewGroupId = 2;

        /// <summary>
        /// Replaced on every OnResume and disposed on every OnPause, so subscriptions live only
        /// while the fragment is resumed.
        /// </summary>
        private CompositeDisposable disposeBag;

        //Odd, but android requires this public empty constructor 
        //and this class will be instantiated by it on resume

        public AssigneesListFragment()
        {

        }

        public AssigneesListFragment(long caseId, long ownerId, Action<CaseAssigneeItemViewModel> onSelected)
        {
            this.caseId = caseId;
            this.ownerId = ownerId;
            this.onSelected = onSelected;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.assignees_list_fragment, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Passes caseId and ownerId to the resolver as named parameters "caseId" and
            // "ownerId".
            viewModel = Dependency.Resolve<CaseAssigneesViewModel>(Dependency.Add(Dependency.Add(Dependency.Parameters, "caseId", caseId), "ownerId", ownerId));

            // Without this flag OnCreateOptionsMenu is not called, and searchView, which
            // RefreshContent reads, is never assigned.
            this.HasOptionsMenu = true;
            // Must follow the viewModel assignment because SetupContent ends with a Reload on it.
            SetupContent(view);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.assignees_list_menu, menu);
            searchView = (SearchView)menu.FindItem(Resource.Id.assignees_list_search).ActionView;
            searchView.QueryTextChange += OnSearchQueryTextChanged;
            searchView.QueryTextSubmit += OnSearchQueryTextSubmitted;
            base.OnCreateOptionsMenu(menu, inflater);
        }

        private void FilterList(string search)
        {
            // Search-driven reloads pass false as the second argument, whereas the initial load
            // and pull-to-refresh pass true.
            viewModel.Reload(search, false);
        }


        public override void OnResume()
        {
            base.OnResume();

            this.TrackScreen(viewModel);

            // Attached here and detached in OnPause, so repeated resume/pause cycles never stack
            // duplicate handlers.
            ctxNotificationClose.Click += this.CtxNotificationCloseOnClick;

            CreateDataBindings();
        }

        public override void OnPause()
        {
            base.OnPause();

            ctxNotificationClose.Click -= this.CtxNotificationCloseOnClick;
            DestroyDataBindings();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            this.TrackScreenClosed();
        }

        #region Content View

        /// <summary>
        /// Registers the loading indicator, error view and recycler view as groups and wires
        /// pull-to-refresh to this fragment. It then looks up the notification panel views and
        /// starts the first reload with no search text. Bindings are only created later in
        /// OnResume, so the first results reach the UI through those subscriptions.
        /// </summary>
        private void SetupContent(View view)
        {
            viewGroupManager = new ViewGroupManager();

            loadingIndicator = (IActivityIndicator)view.FindViewById(Resource.Id.assignees_list_loading_indicator);
            viewGroupManager.Add(LoadingViewGroupId, (View)loadingIndicator);

            errorViewManager = Dependency.Resolve<ViewErrorManager>();
            var errorView = view.FindViewById(Resource.Id.assignees_list_error_view);
            errorViewManager.BindToView(errorView);
            viewGroupManager.Add(ErrorViewGroupId, errorView);

            adapter = new AssigneesListAdapter(OnAssigneeSelected);

            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.assignees_list_recycler_view);
            recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            // Draws a divider after the last row as well.
            recyclerView.AddItemDecoration(new DividerItemDecoration(Activity, Resource.Drawable.divider, showLastSeparator: true));
            recyclerView.SetAdapter(adapter);
            viewGroupManager.Add(ContentViewGroupId, recyclerView);

            pullToRefreshLayout = view.FindViewById<Calrofen.UltraPullToRefresh.PtrFrameLayout>(Resource.Id.assignees_list_ptrframelayout);
            pullToRefreshLayout.Init(Context);
            // This fragment is the refresh handler: CanDoRefresh and RefreshContent below are what
            // the layout calls.
            pullToRefreshLayout.InitHandler(this);

            InitContextNotificationView(view);

            viewModel.Reload(null, true);
        }

        /// <summary>
        /// During a pull-to-refresh ShowLoading leaves the groups untouched, so here only the
        /// refresh gesture is completed; otherwise the content group is shown and the spinner
        /// stopped.
        /// </summary>
        private void ShowContentView()
        {
            if (!pullToRefreshLayout.IsRefreshing)
            {
                viewGroupManager.Show(ContentViewGroupId, () => loadingIndicator.SetLoading(false), false);
            }
            else
            {
                pullToRefreshLayout.RefreshComplete();
            }
        }

        /// <summary>
        /// Defaults hide the panel and clear its label.
        /// </summary>
        private void Toast(bool show = false, string message = null)
        {
            SetCtxNotificationVisible(show, message: message);
        }

        private void ShowLoading()
        {
            // Skipped while pulling to refresh so the pull indicator is the only loading feedback.
            if (!pullToRefreshLayout.IsRefreshing)
            {
                viewGroupManager.Show(LoadingViewGroupId, () => loadingIndicator.SetLoading(true), false);
            }
        }

        private void ShowErrorView(Exception ex)
        {
            // Always switches to the error group, stops the spinner, hands the exception to the
            // error manager, and ends any pull-to-refresh in progress.
            viewGroupManager.Show(ErrorViewGroupId, () =>
            {
                loadingIndicator.SetLoading(false);
                errorViewManager.ShowError(ex);

                if (pullToRefreshLayout.IsRefreshing)
                {
                    pullToRefreshLayout.RefreshComplete();
                }
            }, true);
        }

        private void HideKeyboard(View view)
        {
            // If no HideKeyboardService resolves, the null-conditional call makes this a no-op.
            Dependency.Resolve<HideKeyboardService>()?.HideKeyboard(Context, view, nameof(AssigneesListFragment));
        }
        #endregion

        #region AssigneeSelected

        private void OnAssigneeSelected(CaseAssigneeItemViewModel assignee)
        {
            // The callback runs before the pop, while this fragment is still attached.
            this.onSelected?.Invoke(assignee);

            this.ParentFragmentManager.PopBackStack();
        }

        #endregion

        #region Toast Msg

        /// <summary>
        /// Inits the ctx notification view.
        /// </summary>
        /// <param name="parent">Parent.</param>
        private void InitContextNotificationView(View parent)
        {
            ctxNotificationPanel = parent.FindViewById(Resource.Id.sdk_notification_panel);
            ctxNotificationLabel = parent.FindViewById<TextView>(Resource.Id.sdk_notification_title);
            ctxNotificationClose = parent.FindViewById<ImageView>(Resource.Id.sdk_ctx_notification_clear_icon);
        }

        /// <summary>
        /// Shows or hids the ctx notification panel.
        /// </summary>
        /// <param name="visible">If set to <c>true</c> visible.</param>
        /// <param name="animated">If set to <c>true</c> animated.</param>
        /// <param name="message">Message.</param>
        private void SetCtxNotificationVisible(bool visible, bool animated = true, string message = null)
        {
            if (animated)
            {
                // Animates the panel's visibility change across the fragment's root view.
                TransitionManager.BeginDelayedTransition(View as ViewGroup);
            }

            ctxNotificationPanel.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            // The label is overwritten even when hiding, so closing the panel with no message
            // clears its text.
            ctxNotificationLabel.Text = message;
        }

        /// <summary>
        /// Raises the ctx notification close on click event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void CtxNotificationCloseOnClick(object sender, EventArgs e)
        {
            SetCtxNotificationVisible(false);
        }

        #endregion

        #region RX / ViewModel Binding

        /// <summary>
        /// Each stream is observed on the main scheduler so the handlers can touch views, and every
        /// subscription goes into disposeBag.
        /// </summary>
        private void CreateDataBindings()
        {
            // Create a new CompositeDisposable for this lifecycle
            disposeBag = new CompositeDisposable();

            viewModel.Assignees
                .ObserveOn(DependencyInjector.MainScheduler)
                .SubscribeOn(DependencyInjector.BackgroundScheduler)
                .Subscribe((assignees) =>
                {
                    OnAssigneesChanged(assignees);
                }).DisposedBy(disposeBag);

            viewModel.Loading
                .ObserveOn(DependencyInjector.MainScheduler)
                .SubscribeOn(DependencyInjector.BackgroundScheduler)
                .Subscribe((loading) =>
                {
                    OnLoadingChanged(loading);
                }).DisposedBy(disposeBag);

            viewModel.Error
                .Where(error => error != null)
                .ObserveOn(DependencyInjector.MainScheduler)
                .SubscribeOn(DependencyInjector.BackgroundScheduler)
                .Subscribe((error) =>
                {
                    OnErrorChanged(error);
                }).DisposedBy(disposeBag);

            viewModel.ShowNetworkToast
                .ObserveOn(DependencyInjector.MainScheduler)
                .SubscribeOn(DependencyInjector.BackgroundScheduler)
                .Subscribe((show) =>
                {
                    OnNetworkToastChanged(show);
                })
                .DisposedBy(disposeBag);
        }

        private void DestroyDataBindings()
        {
            // Dispose CompositeDisposable when we no longer want to receive updates
            disposeBag.Dispose();
        }

        #endregion

        #region RX /ViewModel Observer

        private void OnAssigneesChanged(System.Collections.Generic.List<CaseAssigneeItemViewModel> assignees)
        {
            this.adapter.SetAssignees(assignees);
        }

        /// <summary>
        /// When loading ends, the content view is shown only if no error is set. Example: Error
        /// emits an exception, then Loading emits false; Error.Value is non-null, so the error view
        /// stays.
        /// </summary>
        private void OnLoadingChanged(bool loading)
        {
            if (loading)
            {
                ShowLoading();
            }
            else
            {
                if (viewModel.Error.Value == null)
                {
                    ShowContentView();
                }
            }
        }

        private void OnNetworkToastChanged(bool show)
        {
            // The message is always the network-unreachable string; show false hides the panel.
            Toast(show, Jalvenex.Shared.Strings.NetworkUnreachable);
        }

        private void OnErrorChanged(Exception ex)
        {
            ShowErrorView(ex);
        }

        /// <summary>
        /// Pull-to-refresh is allowed at any time.
        /// </summary>
        public bool CanDoRefresh()
        {
            return true;
        }

        public void RefreshContent()
        {
            // Keeps the current search text when refreshing, so a filtered list stays filtered.
            this.viewModel.Reload(this.searchView.Query, true);
        }

        private void OnSearchQueryTextChanged(object s, QueryTextChangeEventArgs e)
        {
            // Every keystroke triggers a reload with the new text.
            FilterList(e.NewText);
        }

        private void OnSearchQueryTextSubmitted(object s, QueryTextSubmitEventArgs e)
        {
            FilterList(e.Query);
            HideKeyboard(searchView);
            // Marks the submit as handled by this listener, so SearchView does not run its default
            // submit action.
            e.Handled = true;
        }

        #endregion
    }
}
