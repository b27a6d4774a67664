/*
 * Converts managed bool values to boxed Java.Lang.Boolean objects and back, through the typed
 * overrides of a generic base converter.
 */
using System.Diagnostics.CodeAnalysis;
using Glue.Converters;

namespace Glue.Droid.Converters;

[SuppressMessage("Design", "RCS1175:Unused this parameter.", Justification = "Need this parameter for Java casting")]
public class JavaBoolConverter : BaseConverter<bool, Java.Lang.Boolean>
{
    protected override Java.Lang.Boolean ConvertManagedToNative(bool managedObject)
    {
        return new Java.Lang.Boolean(managedObject);
    }

    protected override bool ConvertNativeToManaged(Java.Lang.Boolean nativeObject)
    {
        // Reads the primitive value out of the Java wrapper object.
        return nativeObject.BooleanValue();
    }
}
