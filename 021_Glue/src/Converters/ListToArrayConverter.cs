/*
 * Supplies the collection-building step for the list converter by materializing the converted
 * native items with ToArray.
 */
namespace Glue.Converters;

public class ListToArrayConverter<TNativeItem, TManagedItem> : ListToCollectionConverter<TNativeItem[], TNativeItem, TManagedItem>
{
    protected override TNativeItem[] ToCollection(IEnumerable<TNativeItem> enumerable)
    {
        return enumerable.ToArray();
    }
}
