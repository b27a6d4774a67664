/*
 * Shows comment streams as pages of a ViewPager, one page per entry in the view model's
 * CommentStreamLists, with a tab bar kept in step with the pager and with the view model's
 * SelectedTab. OnViewCreated builds the tabs and the pager adapter. OnResume restores the saved
 * tab and subscribes to the view model's filter and refresh streams, which redraw the filter menu
 * icon or reload the child list fragments. OnPause saves the tab and drops those subscriptions, so
 * they are live only between resume and pause. The filter menu item opens the filter screen in the
 * shared fragment container.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Feature.CommentsStream.Droid.Integration;
using Feature.CommentsStream.Integration;
using Feature.CommentsStream.List.Serializable;
using Feature.CommentsStream.List.ViewModels;
using PlatformSDK.Core.ServiceLocation;
using PlatformSDK.Droid.Extensions;
using PlatformSDK.Droid.Views.TabBar;
using Jalvenex.Core.Droid.Utils;
using Jalvenex.Core.Utils;
using Feature.CommentsStream.Utils;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Droid.CustomViews.NotificationView;
using PlatformSDK.Droid.CustomViews;
using PlatformSDK.Core.Refactor;
using PlatformSDK.Droid.Utils;
using Feature.CommentsStream.Droid.Details;
using System;

namespace Feature.CommentsStream.Droid.List
{
    public class CommentStreamContainerFragment : Fragment
    {
        /// <summary>
        /// Only fragments the adapter has already created through GetItem appear here. This depends
        /// on OnViewCreated having set the adapter to a CommentStreamPagerAdapter, so it must not
        /// be read before then.
        /// </summary>
        private List<CommentStreamFragment> commentStreamFragments
        {
            get { return (containerPager.Adapter as CommentStreamPagerAdapter).CommentStreamFragments; }
        }

        private CommentStreamContainerViewModel viewModel;
        private TabBar tabBar;
        /// <summary>
        /// Starts at 0, so the first resume selects the first tab.
        /// </summary>
        private int selectedTabOnPause;
        private ViewPager containerPager;
        /// <summary>
        /// Latest values pushed by the view model's filter streams, cached so that
        /// OnCreateOptionsMenu can read them whenever InvalidateOptionsMenu rebuilds the menu.
        /// </summary>
        private bool filterAvailable = false;
        private bool filterApplied = false;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.comment_stream_container_fragment, container, false);
        }

        /// <summary>
        /// Holds only the subscriptions made in OnResume. OnPause calls Clear rather than Dispose,
        /// so the same container can be filled again on the next resume.
        /// </summary>
        private readonly CompositeDisposable disposables = new CompositeDisposable();

        public CommentStreamContainerFragment()
        {
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // Without this, OnCreateOptionsMenu and OnOptionsItemSelected are not called for this
            // fragment.
            HasOptionsMenu = true;

            viewModel = ServiceLocator.Instance.Resolve<CommentStreamContainerViewModel>();

            tabBar = view.FindViewById<TabBar>(Resource.Id.comment_stream_tabbar);
            tabBar.Visibility = ViewStates.Visible;
            tabBar.TabBackgroundResource = Resource.Drawable.toggle_selector;
            tabBar.TabTextColor = ContextCompat.GetColorStateList(this.Activity, Resource.Drawable.tab_text_color);
            // Titles are built in the same order as CommentStreamLists, so tab index i and pager
            // page i refer to the same stream.
            tabBar.Setup(viewModel.CommentStreamLists.Select(cs => cs.Sentiment.GetTitle()).ToArray());

            containerPager = view.FindViewById<ViewPager>(Resource.Id.comment_stream_content);
            // ChildFragmentManager is used because the pages are fragments nested inside this one.
            containerPager.Adapter = new CommentStreamPagerAdapter(ChildFragmentManager, viewModel.CommentStreamLists);
            containerPager.PageSelected += ContainerPager_PageSelected;
            // Keeps up to five pages on each side of the current one alive. Kept pages stay in the
            // adapter's fragment list and therefore receive the reloads sent in OnResume.
            containerPager.OffscreenPageLimit = 5;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater menuInflater)
        {
            base.OnCreateOptionsMenu(menu, menuInflater);

            menuInflater.Inflate(Resource.Menu.comment_stream_menu, menu);

            var filterMenuItem = menu.FindItem(Resource.Id.comment_stream_filter_menu_item);
            // The icon shows whether a filter is applied. When no filter is available, the item is
            // disabled and its icon is dimmed to alpha 100 out of 255. The null checks cover a
            // menu that lacks the item.
            var iconId = filterApplied ? Resource.Drawable.ic_filter_applied : Resource.Drawable.ic_filter_empty;
            filterMenuItem?.SetIcon(iconId);
            filterMenuItem?.SetEnabled(filterAvailable);
            filterMenuItem?.Icon?.SetAlpha(filterAvailable ? 255 : 100);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.comment_stream_filter_menu_item)
            {
                ShowFilters();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        private void ShowFilters()
        {
            var fragmentManager = Activity.SupportFragmentManager;
            var transaction = fragmentManager.BeginTransaction();
            transaction.SetCustomAnimations(Resource.Animation.abc_grow_fade_in_from_bottom, Resource.Animation.abc_fade_out);
            // Replaces the shared container's content with the filter screen. Adding it to the
            // back stack lets Back return to this list.
            transaction.Replace(CommentStreamResourceIntegrator.Instance.id_common_fragment_container, new Filter.CommentStreamFilterFragment(CommentStreamIntegrator.Instance.Resolve<Feature.CommentsStream.Filter.ViewModels.CommentStreamFilterViewModel>()));
            transaction.AddToBackStack(Filter.CommentStreamFilterFragment.BackstackTag);
            transaction.Commit();
        }

        public override void OnResume()
        {
            base.OnResume();

            this.TrackScreen(viewModel);

            // The restored value goes to both the view model and the tab bar. The tab handler is
            // attached only after this assignment.
            tabBar.SelectedPosition = viewModel.SelectedTab = selectedTabOnPause;
            tabBar.OnTabSelected += OnTabSelected;

            // Each value from either filter stream updates its cached flag and invalidates the
            // menu, so the icon and enabled state are redrawn from the new flags.
            viewModel.FilterAvailable
                .ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .Subscribe(available =>
                {
                    filterAvailable = available;
                    Activity.InvalidateOptionsMenu();
                })
                .DisposedBy(disposables);

            viewModel.FilterApplied
                .ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .Subscribe(applied =>
                {
                    filterApplied = applied;
                    Activity.InvalidateOptionsMenu();
                })
                .DisposedBy(disposables);

            // A changed filter reloads every page the adapter has created so far.
            viewModel.FilterDidChange
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .Subscribe(_ =>
                {
                    commentStreamFragments.ForEach(e => e.ReloadData());
                })
                .DisposedBy(disposables);

            // The refresh request carries a sentiment. Every created page reloads except those
            // whose Sentiment equals that value.
            viewModel.RefreshRequested
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .Subscribe(sentiment =>
                {
                    commentStreamFragments.ForEach(c =>
                    {
                        if (c.Sentiment != sentiment)
                        {
                            c.ReloadData();
                        }
                    });
                }).DisposedBy(disposables);

        }

        public override void OnPause()
        {
            base.OnPause();
            // The tab is saved before unhooking so that OnResume can restore it. Clearing the
            // subscriptions stops menu invalidation and reloads while the fragment is paused.
            selectedTabOnPause = viewModel.SelectedTab;
            tabBar.OnTabSelected -= OnTabSelected;
            disposables.Clear();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            // Pairs with the subscription made in OnViewCreated, so the handler lives exactly as
            // long as the view.
            containerPager.PageSelected -= ContainerPager_PageSelected;
        }

        /// <summary>
        /// A swipe updates the view model and the tab bar. OnTabSelected does the reverse.
        /// </summary>
        private void ContainerPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            viewModel.SelectedTab = e.Position;
            tabBar.SelectedPosition = e.Position;
        }

        /// <summary>
        /// A tab tap moves the pager with a smooth scroll.
        /// </summary>
        private void OnTabSelected(object sender, int position)
        {
            viewModel.SelectedTab = position;
            containerPager.SetCurrentItem(position, true);
        }
    }
}
