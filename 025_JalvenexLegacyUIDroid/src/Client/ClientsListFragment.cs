/*
 * Shows a searchable list of clients, wires it to a resolved WorkgroupsListViewModel, and switches
 * between loading, content and error panels through a ViewGroupManager. OnViewCreated builds the
 * views and starts the first reload. OnResume subscribes to the view model's Clients, Loading and
 * Error streams, and OnPause disposes those subscriptions, so updates reach the UI only while the
 * fragment is resumed. Search edits, search submits, pull-to-refresh and the error view's retry
 * all call viewModel.Reload. Tapping a row forwards the client id to viewModel.Select.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Jalvenex.LegacyUI.Droid.CustomViews.Decorations;
using Jalvenex.LegacyUI.Droid.CustomViews.GlobalUI;
using Jalvenex.LegacyUI.Droid.CustomViews.PullToRefresh;
using Jalvenex.LegacyUI.Droid.Services;
using Jalvenex.Shared;
using Jalvenex.Shared.Client;
using Jalvenex.Shared.DependencyInjection;
using Jalvenex.Shared.Extensions;
using Calrofen.UltraPullToRefresh;
using Newtonsoft.Json;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Droid.CustomViews;
using PlatformSDK.Droid.Extensions;
using PlatformSDK.Droid.ViewManagers;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using PlatformSDK.Core.Exceptions;
using PlatformSDK.Core.Services;
using PlatformSDK.Core.Utils;
using PlatformSDK.Droid;
using PlatformSDK.Droid.Utils;
using R = _Microsoft.Android.Resource.Designer.Resource;


namespace Jalvenex.LegacyUI.Droid.Client
{

    public class ClientsListFragment : Fragment, RefreshableContent
    {
        public const string BackstackTag = "ClientsList";

        /// <summary>
        /// Keys under which SetupContent registers the loading indicator, the recycler view and the
        /// error view with viewGroupManager.
        /// </summary>
        private const int LoadingViewGroupId = 0;
        private const int ContentViewGroupId = 1;
        private const int ErrorViewGroupId = 2;

        WorkgroupsListViewModel viewModel;
        SearchView searchView;
        RecyclerView recyclerView;
        ClientsListAdapter adapter;
        ViewErrorManager errorViewManager;
        IActivityIndicator loadingIndicator;        
        ViewGroupManager viewGroupManager;
        PtrFrameLayout pullToRefreshLayout;

        private static bool falseFlag = false;
        /// <summary>
        /// Holds the three view model subscriptions. It is created anew on each OnResume and
        /// disposed on OnPause.
        /// </summary>
        CompositeDisposable disposeBag;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(R.Layout.clients_list_fragment, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // SetupContent and the later bindings both use this instance, so it must be resolved
            // before SetupContent runs.
            viewModel = Dependency.Resolve<WorkgroupsListViewModel>();

            // Required so that OnCreateOptionsMenu is called, which is where searchView gets
            // assigned.
            HasOptionsMenu = true;

            SetupContent(view);
        }

        public override void OnResume()
        {
            base.OnResume();

            this.TrackScreen(viewModel);

            // Paired with DestroyDataBindings in OnPause. The two must stay balanced because each
            // resume creates a new disposeBag.
            CreateDataBindings();
        }

        public override void OnPause()
        {
            base.OnPause();

            DestroyDataBindings();
        }

        /// <summary>
        /// The search field lives in the toolbar: typing filters the list, submitting hides the
        /// keyboard.
        /// </summary>
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(R.Menu.clients_list_menu, menu);
            searchView = (SearchView)menu.FindItem(R.Id.clients_list_search).ActionView;
            // Each keystroke triggers a Reload with the new text, so the filtering happens in the
            // view model rather than in the adapter.
            searchView.QueryTextChange += OnSearchQueryTextChange;
            searchView.QueryTextSubmit += OnSearchQueryTextSubmit;
            // Must run after searchView is assigned, because InitAutomationIds does nothing while
            // searchView is null.
            InitAutomationIds();
            base.OnCreateOptionsMenu(menu, inflater);
        }

        void SetupContent(View view)
        {
            viewGroupManager = new ViewGroupManager();

            loadingIndicator = (IActivityIndicator)view.FindViewById(R.Id.clients_list_loading_indicator);
            viewGroupManager.Add(LoadingViewGroupId, loadingIndicator as View);

            errorViewManager = Dependency.Resolve<ViewErrorManager>();
            View errorView = view.FindViewById<View>(R.Id.clients_list_error_view);
            errorViewManager.BindToView(errorView);
            viewGroupManager.Add(ErrorViewGroupId, errorView);

            // Every row shares this callback. It passes only the id to the view model and drops
            // the name.
            adapter = new ClientsListAdapter((client) =>
            {
                viewModel.Select(client.id);
            });
            recyclerView = view.FindViewById<RecyclerView>(R.Id.clients_list_recycler_view);

            recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            recyclerView.AddItemDecoration(new DividerItemDecoration(Activity, R.Drawable.divider, false));
            recyclerView.SetAdapter(adapter);

            viewGroupManager.Add(ContentViewGroupId, recyclerView);

            pullToRefreshLayout = view.FindViewById<PtrFrameLayout>(R.Id.clients_list_ptrframelayout);
            // Registers this fragment, which implements RefreshableContent, as the refresh handler
            // of the layout.
            pullToRefreshLayout.Init(Context);
            pullToRefreshLayout.InitHandler(this);

            // Starts the first load without a query argument. The result arrives later through the
            // bindings created in OnResume.
            viewModel.Reload();
        }

        void ShowContentView()
        {
            // If the load came from a pull-to-refresh, the panel is not switched and only the
            // pull-to-refresh is ended. Otherwise the content panel is shown and the loading
            // indicator is stopped.
            if (!pullToRefreshLayout.IsRefreshing)
                viewGroupManager.Show(ContentViewGroupId, () => loadingIndicator.SetLoading(false));
            else
                pullToRefreshLayout.RefreshComplete();
        }

        void ShowLoading()
        {
            // Skipped during a pull-to-refresh, so the list stays on screen instead of being
            // replaced by the loading panel.
            if (!pullToRefreshLayout.IsRefreshing)
                viewGroupManager.Show(LoadingViewGroupId, () => loadingIndicator.SetLoading(true));
        }

        void ShowErrorView(Exception ex)
        {
            // The error panel is shown even during a pull-to-refresh, unlike the other two panels.
            // Any running refresh is ended inside the callback.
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
            // If Resolve returns null, the call is skipped rather than throwing.
            Dependency.Resolve<HideKeyboardService>()?.HideKeyboard(Context, view, "ClientsListFragment");
        }

        void InitAutomationIds()
        {
            if (searchView != null)
            {
                searchView.FindViewById(R.Id.search_src_text).ContentDescription = "text_workgroup_selector_search_textbox";
                searchView.FindViewById(R.Id.clients_list_search).ContentDescription = "text_workgroup_selector_search_button";
            }
        }

        static ClientsListFragment()
        {
            if (falseFlag)
                new AndroidActivityIndicator(Android.App.Application.Context);
        }

        void CreateDataBindings()
        {
            disposeBag = new CompositeDisposable();

            // ObserveOn delivers each notification on the main scheduler, so the handler can touch
            // views. SubscribeOn moves the act of subscribing onto the background scheduler.
            viewModel.Clients
                 .ObserveOn(DependencyInjector.MainScheduler)
                 .SubscribeOn(DependencyInjector.BackgroundScheduler)
                 .Subscribe(OnClientsChanged)
                 .DisposedBy(disposeBag);

            viewModel.Loading
                 .ObserveOn(DependencyInjector.MainScheduler)
                 .SubscribeOn(DependencyInjector.BackgroundScheduler)
                 .Subscribe(OnLoadingChanged)
                 .DisposedBy(disposeBag);

            // Null errors are filtered out, so clearing an error does not switch panels. The next
            // Loading false moves the screen back to the content panel.
            viewModel.Error
                .Where(error => error != null)
                .ObserveOn(DependencyInjector.MainScheduler)
                .SubscribeOn(DependencyInjector.BackgroundScheduler)
                .Subscribe(OnErrorChanged)
                .DisposedBy(disposeBag);

			// Retry from the error view reloads with whatever query is currently in the search
			// field.
			errorViewManager.SubscribeRefresh(() => viewModel.Reload(searchView.Query));
        }

        void DestroyDataBindings()
        {
            disposeBag.Dispose();

            errorViewManager.UnsubscribeRefresh();
        }

        void OnClientsChanged(List<System.ValueTuple<string, long>> clients)
        {
            adapter.SetClients(clients);
        }

        void OnLoadingChanged(bool loading)
        {
            // If loading ends while viewModel.Error.Value still holds an exception, the content
            // panel is not shown. The error panel set by OnErrorChanged is left in place.
            if (loading) ShowLoading();
            else if (viewModel.Error.Value == null) ShowContentView();
        }

        void OnErrorChanged(Exception ex)
        {
            ShowErrorView(ex);
        }

        public bool CanDoRefresh()
        {
            // Never blocks a pull-to-refresh.
            return true;
        }

        public void RefreshContent()
        {
            // Among this fragment's Reload calls, only this one passes true as the second
            // argument. The search handlers pass false.
            viewModel.Reload(searchView.Query, true);
        }


		void OnSearchQueryTextChange(object s, SearchView.QueryTextChangeEventArgs e)
		{
			viewModel.Reload(e.NewText, false);
		}

		void OnSearchQueryTextSubmit(object s, SearchView.QueryTextSubmitEventArgs e)
		{
			viewModel.Reload(e.Query, false);
			HideKeyboard(searchView);
			// Marking the submit as handled keeps the SearchView from running its own default
			// submit action.
			e.Handled = true;
		}
	}
}
