/*
 * Observes a plain property by reflection: Observe reports the current value once, with no later
 * notifications, and Update writes through the setter. The view model is held weakly, so the
 * strategy does not keep it alive; once it has been collected, both calls throw ArgumentException.
 * Dispose has nothing to release.
 */
using System.Reflection;

namespace Glue.ObservingStrategies;

public class RegularPropertyObservingStrategy : IObservingStrategy
{
    private readonly PropertyInfo property;
    private readonly WeakReference<object> viewModelWeak;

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
    
    public RegularPropertyObservingStrategy(PropertyInfo property, object viewModel)
    {
        this.property = property;
        viewModelWeak = new WeakReference<object>(viewModel);

        IsObservable = property.CanRead;
        IsUpdateable = property.CanWrite;
        ActualType = property.PropertyType;
    }
    
    public void Update(object newValue)
    {
        property.SetValue(ViewModel, newValue);
    }

    public void Observe(Action<object>? onUpdate)
    {
        onUpdate?.Invoke(property.GetValue(ViewModel)!);
    }
    
    public void Dispose()
    {
    }
}
