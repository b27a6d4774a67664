/*
 * Notification actions Refresh and Reset; Fetch has the same value as Refresh, so the two compare
 * equal.
 */
namespace PlatformSDK.Core.Notifications
{
    public enum NotificationAction
    {
        Refresh,
        Reset,
        Fetch = Refresh
    }
}
