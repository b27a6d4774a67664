/*
 * Picks the observing strategy for a managed property: a type that is, or implements, a generic
 * IObservable or IObserver gets the Rx strategy, and any other type gets the reflection strategy.
 */
using System.Reflection;

namespace Glue.ObservingStrategies.Factories;

public class ManagedObservingStrategyFactory : IObservingStrategyFactory
{
    public IObservingStrategy Create(PropertyInfo managedProperty, object managedViewModel)
    {
        return IsReactive(managedProperty.PropertyType)
            ? new RxPropertyObservingStrategy(managedProperty, managedViewModel)
            : new RegularPropertyObservingStrategy(managedProperty, managedViewModel);
    }

    /// <summary>
    /// For example, Subject&lt;int&gt; qualifies through its interfaces, while string does not.
    /// </summary>
    private static bool IsReactive(Type type) =>
        type.IsGenericType && 
            (type.GetGenericTypeDefinition() == typeof(IObservable<>) || 
             type.GetGenericTypeDefinition() == typeof(IObserver<>))
        || type.GetInterfaces().Any(i => IsReactive(i));
}
