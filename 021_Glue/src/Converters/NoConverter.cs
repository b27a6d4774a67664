/*
 * Identity converter: both directions return the value unchanged.
 */
namespace Glue.Converters;

public class NoConverter : IConverter
{
    public object ConvertManagedToNative(object managedObject) => managedObject;
    public object? ConvertNativeToManaged(object nativeObject) => nativeObject;
}
