/*
 * Trigger subtype holding a NavigationView, a sub-view and a Change value, all settable.
 */
namespace PlatformSDK.Core.Navigation
{
    public class TriggerImp : Trigger
    {
        public NavigationView View { get; set; }
        public NavigationView SubView { get; set; }
        public Change Change { get; set; }
    }
}
