/*
 * Two-way conversion between managed and native objects, both typed as object.
 */
namespace Glue.Converters;

public interface IConverter
{
    // managed -> native
    object ConvertManagedToNative(object managedObject);

    // native -> managed
    object ConvertNativeToManaged(object nativeObject);
}
