/*
 * Creates the native-side observing strategy for a property of a given view model.
 */
using System.Reflection;

namespace Glue.ObservingStrategies.Factories;

public interface INativeObservingStrategyFactory
{
    INativeObservingStrategy Create(PropertyInfo nativeProperty, object nativeViewModel);
}
