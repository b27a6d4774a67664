/*
 * Base for platform activity indicators registered through ConfigureUIManager; subclasses create
 * the indicator views, and _jobCount counts pending work.
 */
using PlatformSDK.Core.Interfaces;

namespace Jalvenex.Shared.Global_UI;

public abstract class ActivityIndicatorBase : IGlobalActivityIndicator
{
    protected int _jobCount;

    public abstract void SetBlockingActivityIndicatorEnabled(bool enabled, bool animated = true);

    public void RemoveWork()
    {
        // Decrements but stops at zero, so extra calls never make the count negative.
        _jobCount = _jobCount > 0 ? _jobCount - 1 : 0;
    }

    public abstract IActivityIndicator CreateActivityIndicator();

    public abstract IActivityIndicator CreateActivityIndicatorAndStartLoading<TNativeView>(TNativeView hostView);

    public abstract IActivityIndicator CreateLoadingRefreshControlViewAndStartLoading<TNativeView>(TNativeView hostView);
}
