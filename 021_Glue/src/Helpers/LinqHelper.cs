/*
 * Conditional Append helpers: AppendIfNotNull skips a null item and returns the source unchanged,
 * and AppendIf evaluates its predicate once, when it is called, not lazily during enumeration.
 */
namespace Glue.Helpers;

public static class LinqHelper
{
    public static IEnumerable<T> AppendIfNotNull<T>(this IEnumerable<T> enumerable, T item)
    {
        return item == null ? enumerable : enumerable.Append(item);
    }
    
    public static IEnumerable<T> AppendIf<T>(this IEnumerable<T> enumerable, Func<bool> predicate, T item)
    {
        return predicate() ? enumerable.Append(item) : enumerable;
    }
}
