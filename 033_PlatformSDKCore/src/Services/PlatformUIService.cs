/*
 * Contract that reports whether the platform's dark mode is enabled.
 */
namespace PlatformSDK.Core.Services
{
    public interface PlatformUIService
    {
        bool IsDarkModeEnabled();
    }
}
