/*
 * Converts a managed Guid to a Java UUID and back, using the text form of the identifier as the
 * common format for both directions.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Glue.Converters;

namespace Glue.Droid.Converters;

[SuppressMessage("Design", "RCS1175:Unused this parameter.", Justification = "Need this parameter for Java casting")]
public class JavaGuidConverter : BaseConverter<Guid, Java.Util.UUID>
{
    protected override Java.Util.UUID ConvertManagedToNative(Guid managedObject)
    {
        // Guid.ToString() gives the hyphenated 36-character form, for example 8-4-4-4-12 hex
        // digits, which UUID.FromString parses into the same value.
        return Java.Util.UUID.FromString(managedObject.ToString());
    }

    protected override Guid ConvertNativeToManaged(Java.Util.UUID nativeObject)
    {
        return Guid.Parse(nativeObject.ToString());
    }
}
