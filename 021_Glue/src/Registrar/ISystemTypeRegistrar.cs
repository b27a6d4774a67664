/*
 * A registrar whose registrations pair native and shared types with a converter type.
 */
using Glue.Converters;

namespace Glue.Registrar;

public interface ISystemTypeRegistrar : IReadonlyTypeRegistrar
{
    /// <summary>
    /// The new() constraint lets a converter instance be created from the type argument alone.
    /// </summary>
    void RegisterTypes<TNative, TShared, TConverter>()
        where TConverter : IConverter, new();
}
