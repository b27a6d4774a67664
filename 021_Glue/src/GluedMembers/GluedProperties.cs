/*
 * Holds a two-way binding between a managed and a native value through their observing strategies
 * and a converter. Glue runs in the constructor. Managed changes are observed only when the native
 * side can be updated, and native changes only when the managed side can be updated. Each change
 * is converted and written to the other side through the virtual handlers that subclasses extend.
 * The internal wrappers log any failure to the console and rethrow it. Disposal releases both
 * strategies.
 */
using System;
using Glue.Converters;
using Glue.ObservingStrategies;

namespace Glue.GluedMembers;

public class GluedProperties : IDisposable
{
    protected IObservingStrategy ManagedObservingStrategy { get; private set; }
    protected INativeObservingStrategy NativeObservingStrategy { get; private set; }
    protected IConverter Converter { get; }

    public GluedProperties(IObservingStrategy managedObservingStrategy, INativeObservingStrategy nativeObservingStrategy, IConverter converter)
    {
        ManagedObservingStrategy = managedObservingStrategy;
        NativeObservingStrategy = nativeObservingStrategy;
        Converter = converter;
        // Observation starts inside the base constructor, before any derived constructor body
        // runs. A callback made during Observe reaches the overrides before derived state is set.
        Glue();
    }

    private void Glue()
    {
        if (NativeObservingStrategy.IsUpdateable && ManagedObservingStrategy.IsObservable)
        {
            ManagedObservingStrategy.Observe(OnManagedValueUpdatedInternal);
        }

        if (ManagedObservingStrategy.IsUpdateable && NativeObservingStrategy.IsObservable)
        {
            NativeObservingStrategy.Observe(OnNativeValueUpdatedInternal);
        }
    }

    protected virtual void OnManagedValueUpdated(object managedObject)
    {
        var nativeObject = Converter.ConvertManagedToNative(managedObject);
        NativeObservingStrategy.Update(nativeObject);
    }

    protected virtual void OnNativeValueUpdated(object nativeObject)
    {
        var managedObject = Converter.ConvertNativeToManaged(nativeObject);
        ManagedObservingStrategy.Update(managedObject);
    }

    private void OnManagedValueUpdatedInternal(object managedObject)
    {
        try
        {
            OnManagedValueUpdated(managedObject);
        }
        catch (Exception ex)
        {
            Console.WriteLine($"[GLUE] Updating Native Value threw exception: \n {ex}");
            // The bare throw keeps the original stack trace and lets the exception reach the
            // observing strategy.
            throw;
        }
    }


    private void OnNativeValueUpdatedInternal(object nativeObject)
    {
        try
        {
            OnNativeValueUpdated(nativeObject);
        }
        catch (Exception ex)
        {
            Console.WriteLine($"[GLUE] Updating Managed Value threw exception: \n {ex}");
            throw;
        }
    }

    protected virtual void Dispose(bool disposing)
    {
        // Only explicit disposal releases the strategies. The false path does nothing.
        if (!disposing)
        {
            return;
        }
        ManagedObservingStrategy?.Dispose();
        NativeObservingStrategy?.Dispose();
        // Nulling the strategies makes a second Dispose call a no-op through the null-conditional
        // calls.
        ManagedObservingStrategy = null;
        NativeObservingStrategy = null;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
