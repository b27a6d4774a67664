/*
 * Closes an open generic list converter over element types. An array type supplies its element
 * type, and any other type supplies its first generic argument.
 */
namespace Glue.Converters;

public static class ListToCollectionConverterFactory
{
    public static IConverter Create(Type listConverterType, Type nativePropertyType, Type managedPropertyType)
    {
        var managedMemberType = managedPropertyType.IsArray ? managedPropertyType.GetElementType() : managedPropertyType.GenericTypeArguments.First();
        var nativeMemberType = nativePropertyType.IsArray ? nativePropertyType.GetElementType() : nativePropertyType.GenericTypeArguments.First();

        // Type arguments are passed native first, then managed, matching the parameter order of
        // ListToArrayConverter<TNativeItem, TManagedItem>.
        return (IConverter)Activator.CreateInstance(listConverterType.MakeGenericType(nativeMemberType, managedMemberType));
    }
}
