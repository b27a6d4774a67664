/*
 * Navigation preference that holds the source view and whether to hide the custom tab bar.
 */
namespace PlatformSDK.Core.Navigation
{
    public interface Preference
    {
        NavigationView SourceView { get; set; }
        bool HideCustomTabBar { get; set; }
    }
}
