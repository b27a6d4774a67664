/*
 * Creates converters for a native and managed type pair, or from just one side of it.
 */
using System;

namespace Glue.Converters.Factories;

public interface IConverterFactory
{
    IConverter Create(Type nativeType, Type managedType);

    IConverter FromNative(Type nativeType);

    IConverter FromManaged(Type managedType);
}
