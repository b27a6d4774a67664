/*
 * Preference subtype holding a source NavigationView and a flag to hide the custom tab bar.
 */
namespace PlatformSDK.Core.Navigation
{
    public class PreferenceImp : Preference
    {
        public NavigationView SourceView { get; set; }
        public bool HideCustomTabBar { get; set; }
    }
}
