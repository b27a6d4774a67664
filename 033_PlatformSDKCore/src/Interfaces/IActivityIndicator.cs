/*
 * Contract that turns a loading state on or off; the change is animated by default.
 */
namespace PlatformSDK.Core.Interfaces
{ 
    public interface IActivityIndicator
    {
        void SetLoading(bool loading, bool animated = true);
    }
}
