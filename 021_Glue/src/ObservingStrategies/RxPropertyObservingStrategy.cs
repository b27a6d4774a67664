/*
 * Bridges a reactive view-model property, such as an IObservable<T>, an IObserver<T> or a subject
 * that is both, to the glue layer. Because T is known only at run time, Update calls
 * IObserver<T>.OnNext by reflection, and Observe closes SubscribeNativeProperty<T> over T before
 * subscribing. A flag raised during Update keeps a value written through Update from being
 * reported back through onUpdate. The view model is held weakly, and Dispose releases the
 * connection and the subscription.
 */
using System.Reactive.Subjects;
using System.Reactive.Linq;
using System.Reflection;
using System.Reactive.Disposables;

namespace Glue.ObservingStrategies;

public class RxPropertyObservingStrategy : IObservingStrategy
{
    private readonly PropertyInfo property;
    private readonly WeakReference<object> viewModelWeak;
    
    private IDisposable? subscription;
    private IDisposable? connection;
    private bool manuallyUpdated;

    private object ViewModel
    {
        get
        {
            if(!viewModelWeak.TryGetTarget(out var viewModel))
                throw new ArgumentException("ViewModel can't be null");
            return viewModel;
        }
    }
    
    public bool IsObservable { get; }
    public bool IsUpdateable { get; }
    public Type ActualType { get; }

    public RxPropertyObservingStrategy(PropertyInfo property, object viewModel)
    {
        this.property = property;
        viewModelWeak = new WeakReference<object>(viewModel);
        
        var status = GetStatus(property);
        IsObservable = status.IsObservable;
        IsUpdateable = status.IsUpdateable;
        // The value type is the first generic argument of the property type, for example int for
        // IObservable<int>.
        ActualType = property.PropertyType.GenericTypeArguments.First();
    }

    public void Update(object newValue)
    {
        // Read-only observables silently ignore writes.
        if (!IsUpdateable)
            return;
        
        var genericType = typeof(IObserver<>).MakeGenericType(property.PropertyType.GenericTypeArguments);
        var onNextMethod = genericType.GetMethod("OnNext")!;
        var propertyValue = property.GetValue(ViewModel)!;
        // Set before OnNext so that a synchronous echo reaching the subscriber is skipped; the
        // finally block clears it even when OnNext throws.
        manuallyUpdated = true;
        try
        {
            onNextMethod.Invoke(propertyValue, new[] { newValue });
        }
        finally
        {
            manuallyUpdated = false;
        }
    }
    
    public void Observe(Action<object>? onUpdate)
    {
        if (!IsObservable)
            return; 
        
        var observable = property.GetValue(ViewModel)!;
        // GetMethod by name finds only public methods, which is why SubscribeNativeProperty is
        // public.
        var genericSubMethod = GetType().GetMethod(nameof(SubscribeNativeProperty))!
            .MakeGenericMethod(property.PropertyType.GenericTypeArguments);
        genericSubMethod.Invoke(this, new[] { observable, onUpdate });
    }
    
    public void SubscribeNativeProperty<T>(IObservable<T> sharedProp, Action<object>? onUpdate)
    {
        subscription = sharedProp
            .Subscribe(val =>
            {
                // Only the emission echoed while an Update is writing is skipped. If the subject
                // does not echo, the flag is cleared once the write returns.
                if (manuallyUpdated)
                {
                    manuallyUpdated = false;
                    return;
                }
                    
                onUpdate!(val!);
            });
        // Connecting after subscribing means a published sequence starts only once this subscriber
        // is attached, so its first values are not missed.
        if (sharedProp is IConnectableObservable<T> observable)
        {
            connection = observable.Connect();
        }
    }

    private (bool IsObservable, bool IsUpdateable) GetStatus(PropertyInfo property)
    {
        // A property typed exactly as one of the two interfaces is either readable or writable,
        // never both.
        var genericTypeDefinition = property.PropertyType.GetGenericTypeDefinition();
        if (genericTypeDefinition == typeof(IObservable<>))
        {
            return (true, false);
        }
        if(genericTypeDefinition == typeof(IObserver<>))
        {
            return (false, true);
        }
            
        var isObservable = false;
        var isObserver = false;
        // For concrete types such as a subject class, the implemented interfaces decide, and a
        // subject sets both flags.
        var interfaceTypes = property.PropertyType.GetInterfaces();
        foreach (var i in interfaceTypes)
        {
            if (i.IsGenericType)
            {
                genericTypeDefinition = i.GetGenericTypeDefinition();
                if (genericTypeDefinition == typeof(IObservable<>))
                {
                    isObservable = true;
                }
                if(genericTypeDefinition == typeof(IObserver<>))
                {
                    isObserver = true;
                }
                if (isObservable && isObserver)
                {
                    break;
                }
            }
        }
        
        return (isObservable, isObserver);
    }
    
    public void Dispose()
    {
        // Both handles are cleared, so a second Dispose does nothing.
        connection?.Dispose();
        subscription?.Dispose();
        connection = null;
        subscription = null;
    }
}
