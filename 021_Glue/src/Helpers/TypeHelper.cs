/*
 * Pairs members of two types by exact, case-sensitive name using public instance reflection.
 * FindMatchingProperties is an iterator, so its reflection runs only when the result is
 * enumerated. It yields a native and managed property pair for each native property that has a
 * same-named managed property. FindMatchingMethodsAndFunctionProperties pairs each property with a
 * same-named public instance method and drops properties that have none.
 */
using System.Reflection;

namespace Glue.Helpers;

public static class TypeHelper
{
    public static IEnumerable<(PropertyInfo nativePropertyInfo, PropertyInfo managedPropertyInfo)> FindMatchingProperties(Type nativeViewModelType, Type managedViewModelType)
    {
        var nativePropertyInfos = nativeViewModelType.GetProperties(BindingFlags.Instance | BindingFlags.Public).ToHashSet();
        var sharedProps = managedViewModelType.GetProperties(BindingFlags.Instance | BindingFlags.Public).ToHashSet();

        foreach (var nativeProp in nativePropertyInfos)
        {
            // If the managed type exposes more than one property with this name, only the first
            // found is paired.
            var sharedProp = sharedProps.FirstOrDefault(p => p.Name == nativeProp.Name);
            if (sharedProp != null)
            {
                yield return (nativeProp, sharedProp);
            }
        }
    }

    public static IEnumerable<(PropertyInfo propertyInfo, MethodInfo methodInfo)> FindMatchingMethodsAndFunctionProperties(Type typeWithProperties, Type typeWithMethods)
    {
        var propertyInfos = typeWithProperties.GetProperties(BindingFlags.Instance | BindingFlags.Public).ToHashSet();
        var methods = typeWithMethods.GetMethods(BindingFlags.Instance | BindingFlags.Public).ToHashSet();

        // For overloaded methods only one overload is paired, whichever the set yields first.
        return propertyInfos
            .Select(p => (p, methods.FirstOrDefault(m => m.Name == p.Name)))
            .Where(pair => pair.Item2 != null);

    }
}
