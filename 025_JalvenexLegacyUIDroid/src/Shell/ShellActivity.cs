/*
 * Hosts the main screen: a toolbar with a drawer toggle, a side navigation drawer and a bottom tab
 * bar, all routed to one ShellNavHost fragment that performs the navigation. OnCreate builds the
 * views, subscribes to MenuViewModel streams, creates the nav host and places it in the shell
 * container. Each menu update rebuilds both menus from the same shell_drawer resource, keeping
 * only the modules the view model reports. Subscriptions run on the background scheduler, deliver
 * on the main scheduler and are held in one CompositeDisposable that is cleared in OnDestroy.
 * Notification extras from the launching intent or a later intent are parsed and reported as
 * opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using Jalvenex.LegacyUI.Droid.TestCode;
using Jalvenex.LegacyUI.Droid.Utils.Extensions;
using Jalvenex.Shared;
using Jalvenex.Shared.Models.Shared;
using Jalvenex.Shared.ViewModels;
using Jalvenex.Shared.User.Session;
using PlatformSDK.Droid.Extensions;

using Google.Android.Material.Navigation;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Droid.GlobalUI;

using System.Diagnostics;
using Google.Android.Material.BottomNavigation;

using AndroidX.Fragment.App;
using System.Reactive.Disposables;
using AndroidX.Lifecycle;

using Net = Android.Net;
using Jalvenex.Shared.DependencyInjection;

using Jalvenex.LegacyUI.Droid.Client;
using Jalvenex.LegacyUI.Droid.Auth;
using Feature.Cases.Droid.List;
using Feature.CommentsStream.Droid.List;
using System.Reactive;

using System.Reactive.Linq;
using System.Reactive.Concurrency;

using Jalvenex.Shared.Extensions;
using Jalvenex.Shared.Notifications;
using Jalvenex.Shared.Models;

namespace Jalvenex.LegacyUI.Droid.Shell
{
    [Android.App.Activity(
        Label = "Experience",
        Theme = "@style/AnswersTheme.Launcher",
        WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateAlwaysHidden,
        ScreenOrientation = ScreenOrientation.Portrait,
        Name = "com.syravex.xm.jalvenex.ShellActivity",
        LaunchMode = LaunchMode.SingleTop)]
    public class ShellActivity : AppCompatActivity, PlatformSDK.Droid.GlobalUI.GlobalUIHost

    {
        public GlobalUIManager UIManager { get; private set; }
        /// <summary>
        /// Write-only: checks the matching drawer item when the drawer contains it, then applies
        /// the same resource id to the bottom bar's checked state and icons.
        /// </summary>
        public int CheckedMenuItem
        {
            set
            {
                navigationView.Menu.FindItem(value)?.SetChecked(true);
                UpdateBottomTabBar(value);
            }
        }
        /// <summary>
        /// Swaps the on/off drawables so only the active tab shows its "on" icon. Any id other than
        /// the two tabs, such as the client list item, switches both icons off and leaves the
        /// checked item unchanged.
        /// </summary>
        public void UpdateBottomTabBar(int activeTabResourceId)
        {
            IMenu menu = bottomNavigationView.Menu;

            if (activeTabResourceId == Resource.Id.menu_comment_stream)
            {
                menu.FindItem(Resource.Id.menu_comment_stream)
                    ?.SetChecked(true);
                menu.FindItem(Resource.Id.menu_comment_stream)
                    ?.SetIcon(Resource.Drawable.ic_commentszon);
                menu.FindItem(Resource.Id.menu_home)
                    ?.SetIcon(Resource.Drawable.ic_caseszoff);

            }
            else if (activeTabResourceId == Resource.Id.menu_home)
            {
                menu.FindItem(Resource.Id.menu_home)
                    ?.SetChecked(true);
                menu.FindItem(Resource.Id.menu_comment_stream)
                    ?.SetIcon(Resource.Drawable.ic_commentszoff);
                menu.FindItem(Resource.Id.menu_home)
                    ?.SetIcon(Resource.Drawable.ic_caseszon);
            }
            else
            {

                menu.FindItem(Resource.Id.menu_comment_stream)
                            ?.SetIcon(Resource.Drawable.ic_commentszoff);
                menu.FindItem(Resource.Id.menu_home)
                    ?.SetIcon(Resource.Drawable.ic_caseszoff);
            }
        }
        /// <summary>
        /// The bar is visible only when it is requested and the menu holds more than one item.
        /// Example: the available modules leave only Cases in the bottom menu, so Size() is 1 and
        /// the bar is Gone even though value is true.
        /// </summary>
        public bool ShouldShowBottomBar
        {
            set {
                        bottomNavigationView.Visibility = (bottomNavigationView.Menu.Size() > 1 &&
                                                         value)
                                                        ? ViewStates.Visible
                                                        : ViewStates.Gone;
                     }
        }
        /// <summary>
        /// GetCaseListTitleTextView returns the toolbar child at this index as a plain View, or
        /// null when the toolbar has no child there.
        /// </summary>
        public const int caseListTitleElementIndex = 0 ; //supportActionBar first (index 0) element
        /// <summary>
        /// Resolved in OnCreate and handed to the nav host. It supplies the menu list and footer
        /// text streams, and the nav host writes SelectedModule on it.
        /// </summary>
        MenuViewModel menuViewModel;

        DrawerLayout drawerLayout;
        ActionBarDrawerToggle drawerToggle;
        /// <summary>
        /// One fragment handles item selection for both the drawer and the bottom bar. It is also
        /// called directly for startup navigation and for the client list.
        /// </summary>
        ShellNavHost hostFragment;
        /// <summary>
        /// First header view of the navigation drawer, filled in by SetupNavigationHeader.
        /// </summary>
        Android.Views.View headerView;
        NavigationView navigationView;
        global::Google.Android.Material.BottomNavigation.BottomNavigationView bottomNavigationView;

        /// <summary>
        /// Any exception while creating the host, including the one thrown for a null view model,
        /// is sent to analytics as an error and turns into null. OnCreate then stops before wiring
        /// the navigation views or adding the fragment.
        /// </summary>
        ShellNavHost HostFragment (MenuViewModel menu)
        {
            try
            {
                if (menu == null)
                {
                    throw new NullReferenceException(nameof(MenuViewModel));
                }
                return new ShellNavHost(menu);
            }
            catch (Exception ex)
            {
                // Extra key/value pairs attached to the analytics error report.
                var customParams = new Dictionary<string, string> { { "Original Issue", "VOC-22323" } };
                var analytics = DependencyInjector.Make<PlatformSDK.Core.Analytics.Analytics>();
                analytics?.Error("Jalvenex.LegacyUI.Droid.Shell", nameof(ShellActivity), nameof(HostFragment), customParams, ex);
                return null;
            }

        }
    
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Replaces the launcher theme with the regular theme before base.OnCreate and before
            // any view is inflated.
            this.SetTheme(Resource.Style.AnswersTheme);
            base.OnCreate(savedInstanceState);
            // Only a fresh start reports the launch notification. A recreated activity, which has
            // savedInstanceState, does not report the same intent a second time.
            if (savedInstanceState == null)
                OpenNotification(Intent);

            // Set our view from the "shell_activity" layout resource
            SetContentView(Resource.Layout.shell_activity);

            // Must be set before the nav host's OnViewCreated runs, because that method registers
            // lifecycle callbacks with this UIManager. The nav host is only committed at the end
            // of OnCreate.
            UIManager = new ShellUIManager(this);
            AndroidX.AppCompat.Widget.Toolbar toolBar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar_shell_container);
            SetSupportActionBar(toolBar);

            // When the toolbar has a first child, it gets a fixed content description.
            var caseListTitleTextView = GetCaseListTitleTextView(toolBar);
            if(caseListTitleTextView != null )
            {
                caseListTitleTextView.ContentDescription = "text_case_list_title";
            }
            

            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.shell_drawer_layout);
            // The open and close string resources are passed to the toggle as its two
            // accessibility descriptions.
            drawerToggle = new ActionBarDrawerOpenedNotifyAnalytics(
                                    this,
                                    drawerLayout,
                                    toolBar,
                                    Resource.String.drawer_toggle_open_automation_id,
                                    Resource.String.drawer_toggle_close_automation_id
                                    );



            drawerLayout.AddDrawerListener(drawerToggle);

            // Takes effect while the drawer indicator is disabled (see SetDrawerEnabled). A tap on
            // the navigation icon then acts as a back press.
            drawerToggle.ToolbarNavigationClickListener = new ShellActivityNavUpClickListener(hostActivity: this);
            // Aligns the toggle icon with the drawer's current open or closed state.
            drawerToggle.SyncState();

            // Must be resolved before SetupFooter, which does nothing when menuViewModel is null.
            menuViewModel = DependencyInjector.Make<MenuViewModel>();
            SubscribeForMenuUpdates();
            SetupFooter();




            // A null host (see HostFragment) leaves only the toolbar and the drawer set up.
            hostFragment = HostFragment(menuViewModel);
            if (hostFragment == null)
            {
                return;
            }

            bottomNavigationView = FindViewById<Google.Android.Material.BottomNavigation.BottomNavigationView>(Resource.Id.shell_bottom_tab_bar);
            bottomNavigationView.ItemHorizontalTranslationEnabled = true;
            bottomNavigationView.SetOnNavigationItemSelectedListener(hostFragment);
            // Null removes tinting so the drawables keep their own colours. This is why
            // UpdateBottomTabBar swaps separate on/off icons.
            bottomNavigationView.ItemIconTintList = null;

            navigationView = FindViewById<NavigationView>(Resource.Id.button_open_menu);
            navigationView.SetNavigationItemSelectedListener(hostFragment);

            // Index 0 is the first header attached to the drawer.
            headerView = navigationView.GetHeaderView(0);

            // Because the method is marked Conditional("PRERELEASE"), this call is compiled only
            // when that symbol is defined.
            SetupToolbarForDebugFeature(toolBar);


            // Set the host fragment.

            SupportFragmentManager.BeginTransaction()
                    .Replace(Resource.Id.shell_container, hostFragment)
                    .SetPrimaryNavigationFragment(hostFragment)
                    .Commit();
        }

        /// <summary>
        /// With SingleTop launch mode, a notification tap while the shell is already on top arrives
        /// here instead of creating a new activity.
        /// </summary>
        protected override void OnNewIntent(Android.Content.Intent intent)
        {
            base.OnNewIntent(intent);
            OpenNotification(intent);
        }

        /// <summary>
        /// A tapped case notification starts the shell with its payload as extras; it is reported
        /// opened, which removes its stored log and updates the unread count.
        /// </summary>
        void OpenNotification(Android.Content.Intent intent)
        {
            // Every extra key is read with GetString into a dictionary, so extras that are not
            // strings come through as null values. If parsing fails, nothing is reported.
            var extras = intent?.Extras;
            if (extras != null && NotificationParser.TryParse(extras.KeySet().ToDictionary(key => key, key => extras.GetString(key)), out var notification))
                Dependency.Resolve<PlatformSDK.Core.Notifications.NotificationService>().NotificationOpened(notification);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Disposes every subscription made through Observe, so no handler updates the views
            // after destruction.
            disposables.Clear();
        }

        readonly CompositeDisposable disposables = new CompositeDisposable();

        /// <summary>
        /// Subscribes to the module list that drives both menus and to three footer text streams,
        /// each bound to its TextView by resource id.
        /// </summary>
        void SubscribeForMenuUpdates()
        {
            Observe(menuViewModel.Menu, OnMenusUpdate);
            Observe(menuViewModel.VersionNumber, Resource.Id.shell_nav_footer_version_number);
            Observe(menuViewModel.Copyright, Resource.Id.shell_nav_footer_copyright);
            Observe(menuViewModel.AllRightsReserved, Resource.Id.shell_nav_footer_all_rights_reserved);
        }

        /// <summary>
        /// Looks up the TextView again on each emission and sets its text.
        /// </summary>
        void Observe(IObservable<string> observable, int textViewResourceID)
        {
            Observe(observable, (v) =>
            {
                FindViewById<TextView>(textViewResourceID).Text = v;
            });
        }

        /// <summary>
        /// Work is subscribed on the background scheduler, and results are delivered on the main
        /// scheduler because the handlers touch views. Each subscription is tracked in disposables.
        /// </summary>
        void Observe<T>(IObservable<T> observable, Action<T> handler)
        {
            observable
                .SubscribeOn(DependencyInjector.BackgroundScheduler)
                .ObserveOn(DependencyInjector.MainScheduler)
                .Subscribe(handler)
                .DisposedBy(disposables);
        }

        /// <summary>
        /// The side menu is rebuilt first. The bottom menu is rebuilt second and may also navigate
        /// to the startup module.
        /// </summary>
        void OnMenusUpdate(List<PrimaryModule> menuData)
        {
            UpdateSideMenu(menuData);
            UpdateBottomMenu(menuData);
        }

        /// <summary>
        /// The drawer starts from the full shell_drawer menu and drops Cases and Comment Stream,
        /// which belong to the bottom bar. It then keeps only the available modules. Example:
        /// available = [Cases, Legal, Logout] leaves Legal and Logout.
        /// </summary>
        private void UpdateSideMenu(List<PrimaryModule> menuData)
        {
            navigationView.Menu.Clear();
            navigationView.InflateMenu(Resource.Menu.shell_drawer);
            navigationView.Menu.RemoveItem(PrimaryModule.Cases.ResourceId());
            navigationView.Menu.RemoveItem(PrimaryModule.CommentStream.ResourceId());
            RemoveNotAvailable(navigationView.Menu, available: menuData);
        }

        /// <summary>
        /// Uses the same resource minus Legal and Logout, filtered to the available modules.
        /// Example: available = [Cases, CommentStream, Logout] leaves both tabs, so the bar is
        /// shown.
        /// </summary>
        private void UpdateBottomMenu(List<PrimaryModule> menuData)
        {
            bottomNavigationView.Menu.Clear();
            bottomNavigationView.InflateMenu(Resource.Menu.shell_drawer);
            bottomNavigationView.Menu.RemoveItem(PrimaryModule.Legal.ResourceId());
            bottomNavigationView.Menu.RemoveItem(PrimaryModule.Logout.ResourceId());
            RemoveNotAvailable(bottomNavigationView.Menu, available: menuData);
            ShouldShowBottomBar = true;

            // Runs only when at least one available module is in the primary section. The view
            // model's startup module is then opened with popBackStack set to true and checked in
            // both menus.
            if (menuData.Any(item => item.Section() == MenuSection.Primary))
            {
                var itemID = menuViewModel.StartupModule(menuData).ResourceId();
                hostFragment.OnNavigationItemSelected(itemID, true);
                CheckedMenuItem = itemID;
            }
        }

        /// <summary>
        /// Walks the menu from the last index down so that each removal does not shift the
        /// positions still to be visited. An item is kept only if some available module maps to its
        /// id.
        /// </summary>
        private void RemoveNotAvailable(IMenu menu, IEnumerable<PrimaryModule> available)
        {
            for (var i = menu.Size() - 1; i >= 0; i--)
            {
                var itemID = menu.GetItem(i)?.ItemId ?? 0;
                if (!available.Any(m => m.ResourceId() == itemID))
                {
                    menu.RemoveItem(itemID);
                }
            }
        }
        public View GetCaseListTitleTextView(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            // Returns the child at caseListTitleElementIndex, typed only as View.
            return toolbar.GetChildAt(caseListTitleElementIndex);
        }


        /// <summary>
        /// Enabled means the drawer is unlocked and shows its hamburger indicator. Disabled locks
        /// the drawer closed and shows the up arrow instead; ShellActivityNavUpClickListener turns
        /// a tap on that arrow into a back press.
        /// </summary>
        public void SetDrawerEnabled(bool enabled)

        {

            if (enabled)
            {
                SupportActionBar.SetDisplayHomeAsUpEnabled(false);
                SupportActionBar.SetDisplayShowHomeEnabled(false);

                drawerLayout.SetDrawerLockMode(DrawerLayout.LockModeUnlocked);
                drawerToggle.DrawerIndicatorEnabled = true;
                drawerToggle.SyncState();
            }
            else
            {
                drawerLayout.SetDrawerLockMode(DrawerLayout.LockModeLockedClosed);
                drawerToggle.DrawerIndicatorEnabled = false;
                drawerToggle.SyncState();

                // Show home button instead
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.SetDisplayShowHomeEnabled(true);
            }
        }

        /// <summary>
        /// Opens or closes the drawer on the start edge. The nav host calls this with false after
        /// every item selection.
        /// </summary>
        public void SetDrawerVisible(bool visible)
        {
            if (visible)
            {
                drawerLayout.OpenDrawer((int)GravityFlags.Start);
            }
            else
            {
                drawerLayout.CloseDrawer((int)GravityFlags.Start);
            }
        }

        /// <summary>
        /// Fills the drawer header from the current UserSession and gives each text a fixed content
        /// description. The clickable subtitle area opens the client list.
        /// </summary>
        public void SetupNavigationHeader()
        {
            var userSession = Dependency.Resolve<UserSession>();

            var initialsTextView = this.headerView.FindViewById<TextView>(Resource.Id.shell_nav_header_initials_tv);
            initialsTextView.Text = userSession.UserInitials;
            initialsTextView.ContentDescription = "text_user_initials";

            var username = this.headerView.FindViewById<TextView>(Resource.Id.shell_nav_header_title_text_view);
            username.Text = userSession.Username;
            username.ContentDescription = "text_username";

            var workgroupName = this.headerView.FindViewById<TextView>(Resource.Id.shell_nav_header_subtitle_text_view);
            workgroupName.Text = userSession.WorkgroupName;
            workgroupName.ContentDescription = "menu_workgroup_selector";

           var clickableArea = this.headerView.FindViewById<View>(Resource.Id.shell_nav_header_subtitle_clickable_area);
            clickableArea.AdjustTouchableAreaBy(this.headerView, 30);
            // Removing the handler before adding it keeps a single click subscription when this
            // method runs more than once.
            clickableArea.Click -= this.OnClientNameClick;
            clickableArea.Click += this.OnClientNameClick;

           
        }

        void SetupFooter()
        {
            SetupSendFeedback();
        }

        void SetupSendFeedback()
        {
            if (menuViewModel != null)
            {
                var feedbackView = FindViewById<TextView>(Resource.Id.shell_nav_footer_send_feedback);
                feedbackView.Text = string.Empty; // no longer used in modern UI but kept to simplify display/hide logic.
            }
        }

        /// <summary>
        /// Tapping the workgroup name navigates the nav host to the client list, which is pushed
        /// onto the back stack.
        /// </summary>
        void OnClientNameClick(object sender, EventArgs args)
        {
            hostFragment.OnNavigationItemSelected(Resource.Id.shell_nav_client_list_menu_item);
        }

        /// <summary>
        /// Calls are compiled out unless PRERELEASE is defined. In that case, a long press on the
        /// toolbar opens the debug dialog with the current toolbar title.
        /// </summary>
        [Conditional("PRERELEASE")]
        void SetupToolbarForDebugFeature(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            var debugFeature = new DebugFeature();
            toolbar.LongClick += (sender, e) =>
            {
                debugFeature.ShowDebugFeaturesDialog(this, toolbar.Title);
            };
        }

        /// <summary>
        /// Takes the fragment in common_fragment_container. If it handles back presses and reports
        /// CanGoBack false, the press is consumed; in every other case, including when that
        /// fragment is absent or does not implement the interface, the default back behaviour runs.
        /// </summary>
        public override void OnBackPressed()
        {
            //check nav host first
            var fragment = SupportFragmentManager.FindFragmentById(Resource.Id.common_fragment_container) as PlatformSDK.Droid.Interfaces.BackPressedHandler;
            if (fragment == null || fragment.CanGoBack())
            {
                base.OnBackPressed();
            }
        }

    }

    /// <summary>
    /// Forwards navigation-up clicks to the host activity's OnBackPressed, so they follow the same
    /// path as the system back button.
    /// </summary>
    public class ShellActivityNavUpClickListener : Java.Lang.Object, Android.Views.View.IOnClickListener
    {
        readonly Android.App.Activity hostActivity;

        public ShellActivityNavUpClickListener(Android.App.Activity hostActivity)
        {
            this.hostActivity = hostActivity;
        }

        public void OnClick(View v)
        {
            hostActivity.OnBackPressed();
        }
    }
}
