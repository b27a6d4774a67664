/*
 * Creates an observing strategy for a managed view model property.
 */
using System.Reflection;

namespace Glue.ObservingStrategies.Factories;

public interface IObservingStrategyFactory
{
    IObservingStrategy Create(PropertyInfo managedProperty, object managedViewModel);
}
