/*
 * Contract for tracking a screen by its class and name, and for marking the recent screen closed.
 */
namespace PlatformSDK.Core.Analytics
{
    public interface AnalyticsScreenTracker
    {
        void TrackScreen(System.Type screenClass, string screenName);

        void TrackRecentScreenClosed();
    }
}
