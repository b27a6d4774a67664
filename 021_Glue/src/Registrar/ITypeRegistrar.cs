/*
 * A registrar that pairs a native type with a shared type.
 */
namespace Glue.Registrar;

public interface ITypeRegistrar : IReadonlyTypeRegistrar
{
    void RegisterTypes<TNative, TShared>();
}
