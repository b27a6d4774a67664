/*
 * Contract that turns a raw identifier into a compliant id string.
 */
namespace PlatformSDK.Core.Analytics
{
    public interface FirebaseEvent
    {
        string CompliantId(string rawId);
    }
}
