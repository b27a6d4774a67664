/*
 * Two abstract adapters turn the untyped IConverter calls into typed ones. Each public object
 * method casts its argument and forwards it to a protected abstract overload that a subclass
 * implements. The three-parameter form also accepts the native value in an observed type and picks
 * the overload by pattern match.
 */
namespace Glue.Converters;

public abstract class BaseConverter<TManaged, TNative, TObservedNative> : IConverter
{
    public object ConvertManagedToNative(object managedObject) => ConvertManagedToNative((TManaged)managedObject);

    /// <summary>
    /// The TNative arm is tested first. A value that matches neither type, null included, hits no
    /// arm, so the switch expression throws at runtime.
    /// </summary>
    public object? ConvertNativeToManaged(object nativeObject) => nativeObject switch
    {
        TNative n => ConvertNativeToManaged(n),
        TObservedNative n => ConvertNativeToManaged(n),
    };

    protected abstract TNative ConvertManagedToNative(TManaged managedObject);

    protected abstract TManaged? ConvertNativeToManaged(TNative nativeObject);

    protected abstract TManaged? ConvertNativeToManaged(TObservedNative nativeObject);
}

public abstract class BaseConverter<TManaged, TNative> : IConverter
{
    public object ConvertManagedToNative(object managedObject) => ConvertManagedToNative((TManaged)managedObject);

    public object? ConvertNativeToManaged(object nativeObject) => ConvertNativeToManaged((TNative)nativeObject);

    protected abstract TNative ConvertManagedToNative(TManaged managedObject);

    protected abstract TManaged? ConvertNativeToManaged(TNative nativeObject);
}
