/*
 * Navigation targets: a module, the custom tab bar, or customer feedback details.
 */
namespace PlatformSDK.Core.Navigation
{
    public enum NavigationView
    {
        Module,
        CustomTabBar,
        CustomerFeedbackDetails
    }
}
