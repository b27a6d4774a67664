/*
 * Acts as the shell's navigation controller: it receives selections from the drawer and the bottom
 * bar and swaps fragments in the common container of its parent fragment manager. On each
 * selection it keeps the activity's checked item and the view model's selected module in step.
 * Once its view exists, it registers lifecycle callbacks that reapply the global UI per fragment
 * and runs the bootstrapper that picks the first screen. While started, it listens for logout and
 * expired-token session messages and replaces the current screen with login.
 */
using System;
using System.Linq;

using Android.Content;
using Android.OS;
using Android.Views;


using AndroidX.Fragment.App;

using Google.Android.Material.BottomNavigation;
using Google.Android.Material.Navigation;

using Jalvenex.LegacyUI.Droid.Auth;

using Jalvenex.Shared;
using Jalvenex.Shared.ViewModels;
using Jalvenex.Shared.Models.Shared;
using Jalvenex.Shared.User.Session;
using Jalvenex.Shared.DependencyInjection;

using PlatformSDK.Droid.GlobalUI;
using AndroidX.Lifecycle;

using Easy.MessageHub;

using Net = Android.Net;

using Feature.CommentsStream.Droid.List;
using Feature.Cases.Droid.List;

namespace Jalvenex.LegacyUI.Droid.Shell
{
	public class ShellNavHost :
		Fragment,
        NavigationView.IOnNavigationItemSelectedListener,
        BottomNavigationView.IOnNavigationItemSelectedListener,
        NavigationBarView.IOnItemSelectedListener
    {
        /// <summary>
        /// Resolved in OnViewCreated. OnStart, OnStop and logout selection all use it.
        /// </summary>
        IMessageHub messageHub;
        /// <summary>
        /// Token from the OnStart subscription, used in OnStop to unsubscribe.
        /// </summary>
        Guid logoutSubscription;

        readonly MenuViewModel menuViewModel;

        /// <summary>
        /// Null while the fragment is detached or hosted by a different activity type.
        /// </summary>
        ShellActivity ShellActivity => Activity as ShellActivity;
        /// <summary>
        /// Used when the framework recreates the fragment; menuViewModel is then left null.
        /// </summary>
        public ShellNavHost() { }
        public ShellNavHost(MenuViewModel menuViewModel)
        {
            this.menuViewModel = menuViewModel;
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.common_activity, container, attachToRoot: false);
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);
           

            // The false argument registers the callbacks non-recursively, so only fragments held
            // directly by the parent manager trigger them.
            ParentFragmentManager.RegisterFragmentLifecycleCallbacks(new ShellNavHostHandler(this.ShellActivity.UIManager), false);
            

            messageHub = Dependency.Resolve<IMessageHub>();
            // The bootstrapper gets savedInstanceState so it can skip adding a fragment on
            // restore.
            Dependency.Resolve<ShellFragmentBootstrapper>().Startup(ShellActivity, savedInstanceState);
		}

		public override void OnStart()
		{
            base.OnStart();

            // A new subscription is made on every start and removed on the matching stop, so
            // session messages are handled only while the fragment is started.
            logoutSubscription = messageHub.Subscribe<UserSessionMessage>(message =>
            {
                var evt = message.Event;
                if (evt == UserSessionEvent.LoggingOut ||
                    evt == UserSessionEvent.RefreshTokenExpired)
                {
                    NavigateToLogin();
                }
            });
		}

		public override void OnStop()
		{
            base.OnStop();
            if (messageHub.IsSubscribed(logoutSubscription))
            {
                messageHub.Unsubscribe(logoutSubscription);
            }

		}

        public bool OnNavigationItemSelected(IMenuItem menuItem)
        {
            return OnNavigationItemSelected(menuItem.ItemId);
        }
        /// <summary>
        /// When popBackStack is true, the top back stack entry (for example a client list pushed by
        /// NavigateToClientsList) is popped first. Whatever the id, including unknown ids, the
        /// drawer is then closed and true is returned.
        /// </summary>
        public bool OnNavigationItemSelected(int menuId, bool popBackStack = false)
        {
            if (popBackStack)
            {
                ParentFragmentManager.PopBackStack();
            }
            if (menuId == Resource.Id.menu_comment_stream)
            {
                NavigateToCommentStream();
                ShellActivity.CheckedMenuItem = menuId;
                menuViewModel.SelectedModule = PrimaryModule.CommentStream;
            }
            else if (menuId == Resource.Id.menu_home)
            {
                NavigateToCasesList();
                ShellActivity.CheckedMenuItem = menuId;
                menuViewModel.SelectedModule = PrimaryModule.Cases;

            }
            else if (menuId == Resource.Id.menu_legal)
            {
                // Opens the legal URL in an external viewer through an ACTION_VIEW intent.
                var legalUrl = Strings.LegalUrl;

                var intent = new Intent(Intent.ActionView);
                intent.SetData(Net.Uri.Parse(legalUrl));
                StartActivity(intent);
            }
            else if (menuId == Resource.Id.menu_logout)
            {
                // While this fragment is started, its own session subscription receives this
                // message and navigates to login.
                messageHub.Publish(new UserSessionMessage(UserSessionEvent.LoggingOut));
            }
            else if (menuId == Resource.Id.shell_nav_client_list_menu_item)
            {
                NavigateToClientsList();
            }

            

            ShellActivity.SetDrawerVisible(false);
            return true;
        }

        void NavigateToLogin()
        {
            var loginFragment = new LoginFragment();
            ParentFragmentManager.BeginTransaction()
               .Replace(Resource.Id.common_fragment_container, loginFragment)
               .Commit();
        }
        
        /// <summary>
        /// Replaces the container without a back stack entry, as NavigateToCommentStream also does.
        /// </summary>
        void NavigateToCasesList()
        {
                var casesFragment = new CasesFragment();
                var transaction = ParentFragmentManager.BeginTransaction().Replace(Resource.Id.common_fragment_container, casesFragment);
                transaction.Commit();
        }

        void NavigateToCommentStream()
        {

                var commentStreamFragment = new CommentStreamContainerFragment();
                var transaction = ParentFragmentManager.BeginTransaction().Replace(Resource.Id.common_fragment_container, commentStreamFragment);
                transaction.Commit();
        }

        void NavigateToClientsList()
        {
            // Unlike the tab destinations, the client list is added to the back stack, so a back
            // press returns to the previous screen.
            var transaction = ParentFragmentManager.BeginTransaction()
                         .Replace(Resource.Id.common_fragment_container, new Client.ClientsListFragment())
                          .AddToBackStack(null);

                    transaction.Commit();
        }


        /// <summary>
        /// Reapplies the global UI whenever a fragment's view is created and whenever a fragment is
        /// detached.
        /// </summary>
        public class ShellNavHostHandler : FragmentManager.FragmentLifecycleCallbacks
        {

            private readonly GlobalUIManager uiManager;

            public ShellNavHostHandler(GlobalUIManager uiManager)
            {
                this.uiManager = uiManager;
            }


            public override void OnFragmentViewCreated(FragmentManager fm, Fragment f, View v, Bundle savedInstanceState)
            {
                uiManager.PresetGlobalUI(fm, f);
            }



            public override void OnFragmentDetached(FragmentManager fm, Fragment f)
            {
                // After a detach, the last fragment still in the manager's list gets the preset,
                // or nothing happens when the list is empty or null.
                var fragment = fm.Fragments?.LastOrDefault();
                if (fragment != null)
                {
                    uiManager.PresetGlobalUI(fm, fragment);
                }
            }
        }
    }



}
