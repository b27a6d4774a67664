/*
 * Converts managed strings to Java.Lang.String objects and back, through the typed overrides of a
 * generic base converter.
 */
using System.Diagnostics.CodeAnalysis;
using Glue.Converters;

namespace Glue.Droid.Converters;

[SuppressMessage("Design", "RCS1175:Unused this parameter.", Justification = "Need this parameter for Java casting")]
public class JavaStringConverter : BaseConverter<string, Java.Lang.String>
{
    protected override Java.Lang.String ConvertManagedToNative(string managedObject)
    {
        return new Java.Lang.String(managedObject);
    }

    protected override string ConvertNativeToManaged(Java.Lang.String nativeObject)
    {
        // The Java string's ToString returns its managed text.
        return nativeObject.ToString();
    }
}
