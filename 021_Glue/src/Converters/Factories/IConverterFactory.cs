using System;

namespace Glue.Converters.Factories;

public interface IConverterFactory
{
    IConverter Create(Type nativeType, Type managedType);

    IConverter FromNative(Type nativeType);

    /// <summary>
    /// The parameter is named as native but receives the managed type.
    /// </summary>
    IConverter FromManaged(Type nativeType);
}
