/*
 * Creates the live binding for one pair of matching properties. It asks the managed and native
 * observing-strategy factories from the global setup for a strategy over each property. It then
 * picks a converter from the two strategies' actual types, native first. Finally it wraps all
 * three in a GluedProperties, or in a GluedObservableCollection when the managed actual type
 * raises collection-change notifications.
 */
using System.Collections.Specialized;
using System.Reflection;
using Glue.Converters;
using Glue.Converters.Factories;
using Glue.ObservingStrategies;
using Glue.ObservingStrategies.Factories;
using Glue.ViewModels.Factories;

namespace Glue.GluedMembers.Factories;

public class GluedPropertiesFactory : IGluedPropertiesFactory
{
    private IObservingStrategyFactory ManagedObservingStrategyFactory =>
        Glue.Instance.Setup.ManagedObservingStrategyFactory;

    private INativeObservingStrategyFactory NativeObservingStrategyFactory =>
        Glue.Instance.Setup.NativeObservingStrategyFactory;

    private IConverterFactory converterFactory => Glue.Instance.Setup.ConverterFactory;

    public IDisposable Create(
        object nativeViewModel,
        object managedViewModel,
        PropertyInfo nativeProperty,
        PropertyInfo managedProperty)
    {
        var managedObservingStrategy = ManagedObservingStrategyFactory.Create(managedProperty, managedViewModel);
        var nativeObservingStrategy = NativeObservingStrategyFactory.Create(nativeProperty, nativeViewModel);

        var converter = converterFactory.Create(nativeObservingStrategy.ActualType, managedObservingStrategy.ActualType);

        if (typeof(INotifyCollectionChanged).IsAssignableFrom(managedObservingStrategy.ActualType))
        {
            // The cast requires the converter factory to return an IListConverter for
            // collection-notifying managed types; any other converter type throws
            // InvalidCastException here.
            return new GluedObservableCollection(managedObservingStrategy, nativeObservingStrategy,
                (IListConverter)converter);
        }

        return new GluedProperties(managedObservingStrategy, nativeObservingStrategy, converter);
    }
}
