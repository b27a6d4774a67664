/*
 * Builds converters for Android, where the native side must be a Java object. Each other pair goes
 * to the shared factory, and managed lists become converters that produce JavaList collections.
 */
using System;
using System.Linq;
using Android.Runtime;
using Glue.Converters;
using Glue.Converters.Factories;
using Glue.Droid.Converters;
using Glue.GluedMembers;
using Glue.Registrar;

namespace Glue.Droid.Converters.Factories;

public class JavaConvertersFactory(
    IReadonlyTypeRegistrar typeRegistrar,
    IFunctionMapper nativeFunctionMapper,
    IFunctionMapper managedFunctionMapper
) : SharedTypeConverterFactory(typeRegistrar, nativeFunctionMapper, managedFunctionMapper)
{
    private readonly IReadonlyTypeRegistrar typeRegistrar = typeRegistrar;

    public override IConverter Create(Type nativeType, Type managedType)
    {
        // Native types that are not Java objects get NoConverter straight away, so the base
        // factory never sees them.
        if (!typeof(Java.Lang.Object).IsAssignableFrom(nativeType))
        {
            return NoConverter;
        }

        return base.Create(nativeType, managedType);
    }

    protected override IConverter CreateListConverter(Type nativeType, Type managedType)
    {
        // Only the first generic argument is read, so for List<string> the item type is string;
        // the registrar then gives its native counterpart, which closes JavaList<> into the
        // concrete Java list type.
        var managedItemType = managedType.GenericTypeArguments.First();
        var nativeItemType = typeRegistrar.GetNativeType(managedItemType);
        var javaListType = typeof(JavaList<>).MakeGenericType(nativeItemType);

        return ListToCollectionConverterFactory.Create(typeof(ListToJavaListConverter<,>), javaListType,
            managedType);
    }
}
