/*
 * Fulfils IServiceLocator by forwarding every Resolve call to the static Dependency container.
 */
using PlatformSDK.Core.ServiceLocation;

namespace Jalvenex.Shared.DependencyInjection;

public class JalvenexServiceLocator : IServiceLocator
{
    public T Resolve<T>()
    {
        return Dependency.Resolve<T>();
    }
}
