/*
 * Shows one sentiment's comments in a RecyclerView, with pull-to-refresh, paging on scroll, an
 * offline banner, and a switch between loading, content and error views. Load fetches the first
 * page and replaces the adapter. LastItemListener calls LoadMore, whose pages UpdateList appends.
 * Two disposables split the subscriptions: short-lived ones hold load requests and are cleared
 * before every new load, so an older response cannot land after a newer request; long-lived ones
 * hold the Connection and State subscriptions for the life of the view. The parent container calls
 * ReloadData, and the pull-to-refresh layout calls CanDoRefresh and RefreshContent.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using AndroidX.Fragment.App;
using Feature.CommentsStream.Droid.Details;
using Feature.CommentsStream.Droid.Utils;
using Feature.CommentsStream.Droid.Integration;
using Feature.CommentsStream.Integration;
using Feature.CommentsStream.List.Serializable;
using Feature.CommentsStream.List.ViewModels;
using PlatformSDK.Core.Exceptions;
using PlatformSDK.Core.Refactor;
using PlatformSDK.Core.ServiceLocation;
using PlatformSDK.Droid.CustomViews;
using PlatformSDK.Droid.CustomViews.NotificationView;
using PlatformSDK.Droid.Utils;
using PlatformSDK.Droid.Views;
using PlatformSDK.Droid.Extensions;
using PlatformSDK.Droid.ViewManagers;
using NGraphics;
using Ext = Jalvenex.Core.Droid.Utils.NGraphicsExtension;
using Jalvenex.Core.Utils;
using PlatformSDK.Core.Extensions;
using PlatformSDK.Core.Interfaces;
using Calrofen.UltraPullToRefresh;
using static Android.Widget.LinearLayout;
using Android.Graphics.Drawables;
using Feature.CommentsStream.Utils;

namespace Feature.CommentsStream.Droid.List
{
    public class CommentStreamFragment : Fragment, RefreshableContent
    {
        /// <summary>
        /// Set only by the constructor that takes a view model. When the parameterless constructor
        /// is used it stays null, and OnViewCreated then leaves the view unpopulated.
        /// </summary>
        private CommentStreamViewModel viewModel;

        private RecyclerView recyclerView;
        private CustomerFeedbackAdapter adapter;
        private LastItemListener lastItemListener;

        private PtrFrameLayout pullToRefreshLayout;
        private readonly CompositeDisposable shortLivedDisposables = new CompositeDisposable();
        private readonly CompositeDisposable longLivedDisposables = new CompositeDisposable();
        private IActivityIndicator loadingIndicator;
        private ViewGroupManager viewGroupManager;
        private ViewErrorManager errorViewManager;
        /// <summary>
        /// Last state from the view model's Connection stream. It gates paging, pull-to-refresh and
        /// the offline banner.
        /// </summary>
        private ConnectionState networkState;
        private NotificationViewConnector notificationConnector;

        public SentimentTab Sentiment => viewModel.Sentiment;

        public CommentStreamFragment()
        {
        }

        /// <summary>
        /// The container's pager adapter uses this constructor to give each page its stream's view
        /// model.
        /// </summary>
        public CommentStreamFragment(CommentStreamViewModel viewModel)
        {
            this.viewModel = viewModel;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.comment_stream_fragment, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // Without a view model there is nothing to bind. This happens when the fragment was
            // built with the parameterless constructor.
            if (viewModel == null)
                return;
            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.comment_stream_feedback_recyclerview);

            var layoutManager = new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false);
            recyclerView.SetLayoutManager(layoutManager);
            recyclerView.SetAdapter(adapter = new CustomerFeedbackAdapter(CommentClick));
            // Near the end of the list, the next page is requested only while connected. The
            // request joins the short-lived set, so a reload or refresh cancels a pending page
            // request.
            recyclerView.AddOnScrollListener(lastItemListener = new LastItemListener(() =>
            {
                if (networkState == ConnectionState.Connected)
                    viewModel.LoadMore().ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                        .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                        .Subscribe(UpdateList)
                        .DisposedBy(shortLivedDisposables);
            }));

            pullToRefreshLayout = view.FindViewById<PtrFrameLayout>(Resource.Id.customer_feedback_ptrframelayout);
            // Passing this makes the fragment the layout's refresh target, through its
            // RefreshableContent methods.
            CommentStreamResourceIntegrator.Instance.InitializePtrLayout(pullToRefreshLayout, Context, this);

            var layoutparams = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
            notificationConnector = CommentStreamResourceIntegrator.Instance
                .GetNotificationViewConnector(view as ViewGroup, 1, layoutparams);

            notificationConnector.Setup(new ConnectorArgs(CommentStreamIntegrator.Instance.network_unreachable, CommentStreamResourceIntegrator.Instance.drawable_ic_cloud_off));

            InitVisibilityManager(view);

            // Connecting and Suspended show the offline banner, and Connected hides it. Any other
            // state leaves the banner as it was, but is still stored in networkState.
            viewModel.Connection.ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .Subscribe(state =>
                {
                    networkState = state;

                    switch (networkState)
                    {
                        case ConnectionState.Connecting:
                        case ConnectionState.Suspended:
                            notificationConnector.SetVisible(true, true);
                            break;
                        case ConnectionState.Connected:
                            notificationConnector.SetVisible(false, true);
                            break;
                        default:
                            break;
                    }
                })
            .DisposedBy(longLivedDisposables);

            viewModel.State.ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .Subscribe(state =>
                {
                    // While a pull-to-refresh is running, the layout shows its own progress, so
                    // the full loading view is skipped. For example, (true, null) during a pull
                    // falls through to ShowContentView. When not loading, an exception takes
                    // precedence over content.
                    var (isLoading, exception) = state;

                    if (isLoading && !pullToRefreshLayout.IsRefreshing)
                        ShowLoading();
                    else if (exception != null)
                        ShowErrorView(exception);
                    else
                        ShowContentView();

                })
                .DisposedBy(longLivedDisposables);

            // Initial load without force.
            Load(false);

            // A retry from the error view first cancels any pending loads.
            errorViewManager.SubscribeRefresh(() =>
            {
                shortLivedDisposables.Clear();
                Load(false);
            });
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            shortLivedDisposables.Clear();
            // Both sets are cleared here, so no subscription outlives the view.
            longLivedDisposables.Clear();
        }

        private void CommentClick(CustomerFeedbackViewModel customerFeedbackViewModel)
        {
            var fragmentManager = Activity.SupportFragmentManager;
            var transaction = fragmentManager.BeginTransaction();
            transaction.SetCustomAnimations(Resource.Animation.abc_grow_fade_in_from_bottom, Resource.Animation.abc_fade_out);
            // Opens the tapped item's detail screen in the shared container, with the back stack
            // returning to the list.
            transaction.Replace(CommentStreamResourceIntegrator.Instance.id_common_fragment_container, new CustomerFeedbackDetailFragment(customerFeedbackViewModel));
            transaction.AddToBackStack(CustomerFeedbackDetailFragment.BackstackTag);
            transaction.Commit();
        }

        /// <summary>
        /// Called by the container when the filter changes or another tab requests a refresh.
        /// </summary>
        public void ReloadData()
        {
            shortLivedDisposables.Clear();
            Load(false);
        }

        /// <summary>
        /// A fresh adapter is created on each first-page response because UpdateList only appends.
        /// Replacing the adapter makes the new first page replace the old list instead of being
        /// added to it.
        /// </summary>
        private void Load(bool force)
        {
            viewModel.Load(force)
                .ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .Subscribe(response =>
                {
                    recyclerView.SetAdapter(adapter = new CustomerFeedbackAdapter(CommentClick));
                    // Ends the pull-to-refresh animation when this load came from a pull.
                    if (pullToRefreshLayout.IsRefreshing)
                    {
                        pullToRefreshLayout.RefreshComplete();
                    }

                    UpdateList(response);
                })
                .DisposedBy(shortLivedDisposables);
        }

        /// <summary>
        /// Appends the page and re-arms the scroll listener by resetting HasRequestedMoreData. When
        /// HasNext is false, CanLoadMore becomes false and Suppress becomes true, so no more pages
        /// are requested until the next Load replaces the adapter.
        /// </summary>
        private void UpdateList(CustomerFeedbackResponseViewModel response)
        {
            adapter.Add(response.Feedback);
            adapter.NotifyDataSetChanged();
            lastItemListener.HasRequestedMoreData = false;
            adapter.CanLoadMore = response.HasNext;
            lastItemListener.Suppress = !response.HasNext;
        }

        /// <summary>
        /// Pull-to-refresh is allowed only while connected.
        /// </summary>
        public bool CanDoRefresh()
        {
            return networkState == ConnectionState.Connected;
        }

        /// <summary>
        /// Same as ReloadData, but forces the load.
        /// </summary>
        public void RefreshContent()
        {
            shortLivedDisposables.Clear();
            Load(true);
        }

        /// <summary>
        /// Maps the error view's error type through this fragment's ViewMode. A type of 2, which
        /// maps to ViewMode.Error, gets the "no responses" title and message. Every other type
        /// keeps the default text.
        /// </summary>
        private ErrorViewOverride OverrideErrors(int errorType)
        {
            switch ((ViewMode)errorType)
            {
                case ViewMode.Error:
                    return new ErrorViewOverride(Feature.CommentsStream.Resources.Strings.NoResponsesTitle, 0, Feature.CommentsStream.Resources.Strings.NoResponsesMessage.FormatXmlLineBreaks());
                default:
                    return ErrorViewOverride.None;
            }
        }

        /// <summary>
        /// The values 0, 1 and 2 also serve as the view group ids below.
        /// </summary>
        private enum ViewMode
        {
            Loading,
            Content,
            Error
        }

        private static int LoadingViewGroupId => (int)ViewMode.Loading;
        private static int ContentViewGroupId => (int)ViewMode.Content;
        private static int ErrorViewGroupId => (int)ViewMode.Error;

        /// <summary>
        /// Must run after recyclerView is assigned in OnViewCreated, because the RecyclerView is
        /// registered as the content group. The three groups are shown one at a time through the
        /// Show methods.
        /// </summary>
        private void InitVisibilityManager(View view)
        {
            var errorView = view.FindViewById(Resource.Id.comment_stream_error_view);

            errorViewManager = ServiceLocator.Instance.Resolve<ViewErrorManager>();
            errorViewManager.BindToView(errorView, OverrideErrors);
            loadingIndicator = view.FindViewById(Resource.Id.comment_stream_loading_indicator) as IActivityIndicator;

            viewGroupManager = new ViewGroupManager();
            viewGroupManager.Add(ContentViewGroupId, recyclerView);
            viewGroupManager.Add(LoadingViewGroupId, loadingIndicator as View);
            viewGroupManager.Add(ErrorViewGroupId, errorView);
        }

        /// <summary>
        /// Shows the list and stops the loading indicator's animation.
        /// </summary>
        private void ShowContentView()
        {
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
            });
        }

        /// <summary>
        /// Stops the loading indicator and hands the exception to the error manager. That manager's
        /// text can be replaced through OverrideErrors.
        /// </summary>
        private void ShowErrorView(Exception ex)
        {
            viewGroupManager.Show(ErrorViewGroupId, () =>
            {
                loadingIndicator.SetLoading(false, true);
                errorViewManager.ShowError(ex, true);
            }, true);
        }
    }
}
