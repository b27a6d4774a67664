/*
 * Groups event-name constants in an interface, and each constant's value equals its own name.
 */
namespace PlatformSDK.Core.Analytics
{
    public interface AnalyticsEventNames
    {
        public const string OpenSideMenu = "OpenSideMenu";
    }
}
