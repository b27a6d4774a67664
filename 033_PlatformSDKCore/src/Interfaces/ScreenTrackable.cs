/*
 * Exposes a read-only name string under which a screen is tracked.
 */
namespace PlatformSDK.Core.Interfaces
{
    public interface ScreenTrackable
    {
        string TrackingName { get; }
    }
}
