/*
 * Hands out one T per active dependency container: the first GetInstance call for a container
 * resolves T from the Autofac index keyed by container type and stores it, and later calls for
 * that container return the stored instance.
 */
using System.Collections.Generic;
using Autofac.Features.Indexed;
using PlatformSDK.Core;
using Jalvenex.Shared.DependencyInjection;

namespace Jalvenex.Shared.Cases;

public class JalvenexCachingFactory<T> : GenericFactory<T>
{
    readonly IIndex<Dependency.ContainerType, T> index;
    readonly Dictionary<Dependency.ContainerType, T> cache;

    public JalvenexCachingFactory(IIndex<Dependency.ContainerType, T> index)
    {
        this.index = index;
        cache = new Dictionary<Dependency.ContainerType, T>();
    }

    public T GetInstance()
    {
        if (cache.ContainsKey(Dependency.ActiveContainer))
        {
            return cache[Dependency.ActiveContainer];
        }

        T dataSource = index[Dependency.ActiveContainer];
        cache[Dependency.ActiveContainer] = dataSource;
        return dataSource;
    }
}
