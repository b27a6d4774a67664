/*
 * Serves converters whose native type is the managed type itself. Only the observed native form
 * needs real conversion; the other two directions pass values through unchanged.
 */
namespace Glue.Converters;

public abstract class DifferentObservedTypeConverter<TManaged, TObservedNative> : BaseConverter<TManaged, TManaged, TObservedNative>
{
    protected override TManaged ConvertManagedToNative(TManaged managedObject) => managedObject;

    protected override TManaged ConvertNativeToManaged(TManaged nativeObject) => nativeObject;
}
