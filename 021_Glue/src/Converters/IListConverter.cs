/*
 * A converter that can also rebuild a native list after a collection-changed event.
 */
using System.Collections.Specialized;

namespace Glue.Converters;

public interface IListConverter : IConverter
{
    object GetUpdatedNativeArray(NotifyCollectionChangedEventArgs eventArgs, object currentNativeObject);
}
