/*
 * Forwards every Resolve call to the static Instance, which must be set before the first call.
 */
namespace PlatformSDK.Core.ServiceLocation
{
    public class ServiceLocator : IServiceLocator
    {        
        public static IServiceLocator Instance { get; set; }

        public T Resolve<T>()
        {            
            return Instance.Resolve<T>();
        }
    }
}
