/*
 * Converts a managed list into a native collection by running each item through an item converter.
 * The subclass chooses the collection shape through ToCollection. GetUpdatedNativeArray applies a
 * collection-change event to the current native collection instead of converting the whole list
 * again: it rebuilds the collection with the converted new items spliced in, or with the removed
 * range cut out. Native-to-managed conversion always throws.
 */
using System.Collections;
using System.Collections.Specialized;
using Glue;

namespace Glue.Converters;

public abstract class ListToCollectionConverter<TNativeCollection, TNativeItem, TManagedItem> : IListConverter
    where TNativeCollection : IEnumerable<TNativeItem>
{
    private readonly IConverter itemConverter;

    public ListToCollectionConverter()
    {
        // The item converter is resolved once per instance from the global setup, so the setup and
        // its converter factory must be ready before construction.
        itemConverter = Glue.Instance.Setup.ConverterFactory.Create(typeof(TNativeItem), typeof(TManagedItem));
    }

    public object ConvertManagedToNative(object managedObject) => CreateNativeArray((IList<TManagedItem>)managedObject);
    public object ConvertNativeToManaged(object nativeObject) => throw new ArgumentException($"Converting Native array to Managed is not currently supported");

    private TNativeCollection CreateNativeArray(IList<TManagedItem> list)
    {
        return ToCollection(list.Select(item => (TNativeItem)itemConverter.ConvertManagedToNative(item)));
    }

    protected abstract TNativeCollection ToCollection(IEnumerable<TNativeItem> enumerable);

    public object GetUpdatedNativeArray(NotifyCollectionChangedEventArgs eventArgs, object currentNativeObject)
    {
        return OnObservableCollectionChangedInternal(eventArgs, (TNativeCollection)currentNativeObject);
    }

    private object OnObservableCollectionChangedInternal(NotifyCollectionChangedEventArgs eventArgs, TNativeCollection currentNativeObject)
    {
        // Only Add and Remove are handled. Replace, Move and Reset events throw.
        return eventArgs.Action switch
        {
            NotifyCollectionChangedAction.Add => OnItemsAdded(eventArgs.NewItems, eventArgs.NewStartingIndex, currentNativeObject),
            NotifyCollectionChangedAction.Remove => OnItemsRemoved(eventArgs.OldItems, eventArgs.OldStartingIndex, currentNativeObject),
            _ => throw new ArgumentException($"{eventArgs.Action} for ObservableCollection is not currently supported")
        };
    }

    private TNativeCollection OnItemsAdded(IList newItems, int index, TNativeCollection currentNativeArray)
    {
        // Example: for current [a,b,c], index 1 and one new item x, Take(1) gives [a], then
        // converted x is appended, then TakeLast(3-1=2) gives [b,c], for a result of [a,x,b,c].
        return ToCollection(currentNativeArray.Take(index).Concat(newItems.Cast<TManagedItem>().Select(item => (TNativeItem)itemConverter.ConvertManagedToNative(item))).Concat(currentNativeArray.TakeLast(currentNativeArray.Count() - index)));
    }

    private TNativeCollection OnItemsRemoved(IList oldItems, int index, TNativeCollection currentNativeArray)
    {
        // Example: for current [a,b,c,d], index 1 and two removed items, Take(1) gives [a] and
        // TakeLast(4-1-2=1) gives [d], for a result of [a,d].
        return ToCollection(currentNativeArray.Take(index).Concat(currentNativeArray.TakeLast(currentNativeArray.Count() - index - oldItems.Count)));
    }
}
