/*
 * Declares loading indicators: toggling a blocking one and creating others. Some start inside a
 * host view that is passed as a generic parameter.
 */
using PlatformSDK.Core.Interfaces;

namespace Jalvenex.Shared.Global_UI
{
    public interface IGlobalActivityIndicator
    {
        void SetBlockingActivityIndicatorEnabled(bool enabled, bool animated = true);
        IActivityIndicator CreateActivityIndicator();
        IActivityIndicator CreateActivityIndicatorAndStartLoading<TNativeView>(TNativeView hostView);
        IActivityIndicator CreateLoadingRefreshControlViewAndStartLoading<TNativeView>(TNativeView hostView);
    }
}
