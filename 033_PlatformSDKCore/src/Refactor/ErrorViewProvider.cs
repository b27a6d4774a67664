/*
 * Contract that produces a native view of type TNativeView for a given ViewError.
 */
namespace PlatformSDK.Core.Refactor
{
    public interface ErrorViewProvider<TNativeView>
    {
        TNativeView ProvideErrorView(ViewError viewError);
    }
}
