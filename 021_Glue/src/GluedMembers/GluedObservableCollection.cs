/*
 * Extends the property binding for managed collections. When the managed property receives a
 * collection, the base class converts all of it, and then this class subscribes to that
 * collection's CollectionChanged through Rx, replacing any earlier subscription. Each change event
 * has the list converter derive a new native collection from the event and the current native
 * value, which is then written back. Disposal drops the subscription after the base class releases
 * its strategies.
 */
using System.Collections.Specialized;
using System.Reactive;
using System.Reactive.Linq;
using Glue.Converters;
using Glue.ObservingStrategies;

namespace Glue.GluedMembers;

public class GluedObservableCollection : GluedProperties
{
    IDisposable? collectionChangedSubscription;

    IListConverter ListConverter { get; }
    public GluedObservableCollection(IObservingStrategy managedObservingStrategy, INativeObservingStrategy nativeObservingStrategy, IListConverter converter)
        : base(managedObservingStrategy, nativeObservingStrategy, converter)
    {
        ListConverter = converter;
    }

    protected override void OnManagedValueUpdated(object managedObject)
    {
        base.OnManagedValueUpdated(managedObject);
        // A null managed value casts to null and is handled inside SubscribeToChanges.
        SubscribeToChanges((INotifyCollectionChanged)managedObject);
    }

    private void SubscribeToChanges(INotifyCollectionChanged managedList)
    {
        // The old subscription is disposed first, so events from a replaced collection stop
        // updating the native side.
        collectionChangedSubscription?.Dispose();
        collectionChangedSubscription = null;
        if (managedList == null)
        {
            return;
        }
        collectionChangedSubscription = Observable.FromEventPattern<NotifyCollectionChangedEventHandler, NotifyCollectionChangedEventArgs>(x => managedList.CollectionChanged += x, x => managedList.CollectionChanged -= x)
                                        .Subscribe(x => OnObservableCollectionChanged(x.EventArgs));
    }

    private void OnObservableCollectionChanged(NotifyCollectionChangedEventArgs eventArgs)
    {
        // The incremental update relies on the current native collection matching the managed list
        // as it was before this change, because the converter splices by the event's indexes.
        var newNativeArray = ListConverter.GetUpdatedNativeArray(eventArgs, NativeObservingStrategy.GetCurrentObject());
        NativeObservingStrategy.Update(newNativeArray);
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        if (!disposing)
        {
            return;
        }
        collectionChangedSubscription?.Dispose();
        collectionChangedSubscription = null;
    }
}
