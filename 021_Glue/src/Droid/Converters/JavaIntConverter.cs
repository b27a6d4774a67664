/*
 * Converts managed int values to boxed Java.Lang.Integer objects and back, through the typed
 * overrides of a generic base converter.
 */
using System.Diagnostics.CodeAnalysis;
using Glue.Converters;

namespace Glue.Droid.Converters;

[SuppressMessage("Design", "RCS1175:Unused this parameter.", Justification = "Need this parameter for Java casting")]
public class JavaIntConverter : BaseConverter<int, Java.Lang.Integer>
{
    protected override Java.Lang.Integer ConvertManagedToNative(int managedObject)
    {
        return new Java.Lang.Integer(managedObject);
    }

    protected override int ConvertNativeToManaged(Java.Lang.Integer nativeObject)
    {
        // Reads the primitive int out of the Java wrapper object.
        return nativeObject.IntValue();
    }
}
