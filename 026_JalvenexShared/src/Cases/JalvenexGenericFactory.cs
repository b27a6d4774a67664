/*
 * Hands out the T registered under the container type in Dependency.ActiveContainer. That value is
 * read at each GetInstance call, so switching the active container changes later results.
 */
using Jalvenex.Shared.DependencyInjection;
using PlatformSDK.Core;
using Autofac.Features.Indexed;

namespace Jalvenex.Shared.Cases
{
    public class JalvenexGenericFactory<T> : GenericFactory<T>
    {
        private readonly IIndex<Dependency.ContainerType, T> index;

        public JalvenexGenericFactory(IIndex<Dependency.ContainerType, T> index)
        {
            this.index = index;
        }

        public T GetInstance()
        {
            return this.index[Dependency.ActiveContainer];
        }
    }
}
