/*
 * A registrar that can also find native types by name and check registration.
 */
using System;

namespace Glue.Registrar;
public interface ICustomTypeRegistrar : ITypeRegistrar, IReadonlyTypeRegistrar
{
    Type GetNativeType(string typeName);
    bool TypeRegistered(Type type);
}
