/*
 * Lookups between native and managed types, and the converter registered for either side of a
 * pair.
 */
using System;

namespace Glue.Registrar;

public interface IReadonlyTypeRegistrar
{
    Type GetManagedType(Type nativeType);
    Type GetNativeType(Type managedType);
    Converters.IConverter GetConverterFromManagedType(Type managedType);
    Converters.IConverter GetConverterFromNativeType(Type nativeType);
}
