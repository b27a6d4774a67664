/*
 * Navigation trigger that names a view, a sub-view and the kind of change.
 */
namespace PlatformSDK.Core.Navigation
{
    public interface Trigger
    {
        NavigationView View { get; set; }
        NavigationView SubView { get; set; }
        Change Change { get; set; }
    }
}
