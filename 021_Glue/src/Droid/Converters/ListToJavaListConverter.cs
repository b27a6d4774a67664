/*
 * Supplies the Android list type that the generic list-to-collection converter fills with
 * converted native items.
 */
using System.Collections.Generic;
using Android.Runtime;
using Glue.Converters;

namespace Glue.Droid.Converters;

public class ListToJavaListConverter<TNativeItem, TManagedItem> : ListToCollectionConverter<JavaList<TNativeItem>, TNativeItem, TManagedItem>
{
    protected override JavaList<TNativeItem> ToCollection(IEnumerable<TNativeItem> enumerable)
    {
        return new JavaList<TNativeItem>(enumerable);
    }
}
