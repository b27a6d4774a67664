/*
 * Extends the drawer toggle so that opening the side drawer starts an analytics event and records
 * a side-menu screen view, and closing it ends the most recent screen view. The base toggle
 * behaviour runs first in both callbacks.
 */
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Jalvenex.Shared.DependencyInjection;
using PlatformSDK.Core.Analytics;
using AndroidXDrawerLayout = AndroidX.DrawerLayout.Widget.DrawerLayout;
using AToolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace Jalvenex.LegacyUI.Droid.Shell
{
    public class ActionBarDrawerOpenedNotifyAnalytics : ActionBarDrawerToggle
    {
        const string OpenSideMenu = "OpenSideMenu";

        /// <summary>
        /// Expression-bodied, so each read resolves the service again from the container, and the
        /// toggle keeps no reference of its own.
        /// </summary>
        PlatformSDK.Core.Analytics.Analytics analytics => Dependency.Resolve<PlatformSDK.Core.Analytics.Analytics>();
        AnalyticsScreenTracker screenTracker => Dependency.Resolve<AnalyticsScreenTracker>();

        public ActionBarDrawerOpenedNotifyAnalytics(
            ShellActivity shell, AndroidXDrawerLayout drawerLayout, AToolbar toolbar, int open, int close)
            : base(shell, drawerLayout, toolbar, open, close)
        { }

        public override void OnDrawerOpened(View drawerView)
        {
            base.OnDrawerOpened(drawerView);
            analytics.Start("Navigation", "Shell", OpenSideMenu);
            screenTracker.TrackScreen(GetType(), "SideMenu");
        }

        public override void OnDrawerClosed(View drawerView)
        {
            base.OnDrawerClosed(drawerView);
            // Pairs with the TrackScreen call made when the drawer opened.
            screenTracker.TrackRecentScreenClosed();
        }
    }
}
