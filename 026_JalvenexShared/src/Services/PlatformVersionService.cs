/*
 * Declares the public version and private build strings, which PendoAnalytics sends.
 */
namespace Jalvenex.Shared.Services
{
    public interface PlatformVersionService
    {
        string PublicVersion { get; }
        string PrivateBuild { get; }
    }
}
