/*
 * Contract that resolves an instance of a requested type T.
 */
namespace PlatformSDK.Core.ServiceLocation
{
    public interface IServiceLocator
    {
        T Resolve<T>();
    }
}
