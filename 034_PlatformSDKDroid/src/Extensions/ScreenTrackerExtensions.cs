/*
 * Fragment helpers that report screen opens and closes to the AnalyticsScreenTracker, resolved
 * from the service locator on each call. An open carries the fragment's runtime type and a screen
 * name, given directly or taken from a ScreenTrackable. A close passes nothing about the fragment.
 */
using AndroidX.Fragment.App;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Core.ServiceLocation;

namespace PlatformSDK.Droid.Extensions
{
    public static class ScreenTrackerExtensions
    {
        public static void TrackScreen(this Fragment fragment, ScreenTrackable screen)
        {      
            fragment.TrackScreen(screen.TrackingName);
        }

        public static void TrackScreen(this Fragment fragment, string screenName)
        {      
            ServiceLocator.Instance.Resolve<AnalyticsScreenTracker>().TrackScreen(fragment.GetType(), screenName);
        }

        public static void TrackScreenClosed(this Fragment fragment)
        {
            ServiceLocator.Instance.Resolve<AnalyticsScreenTracker>().TrackRecentScreenClosed();
        }
    }
}
