/*
 * Fluent wrappers that let a setup chain registrations, such as builder.Register<A,
 * B>().Register<C, D>(), by returning themselves after each call. The plain builder relies on the
 * registrar's own converter, while the system builder takes a converter type for each pair.
 */
using Glue.Converters;

namespace Glue.Registrar;

public class TypeRegistrationsBuilder 
{
    private readonly ITypeRegistrar typeRegistrar;

    public TypeRegistrationsBuilder(ITypeRegistrar typeRegistrar)
    {
        this.typeRegistrar = typeRegistrar;
    }

    public TypeRegistrationsBuilder Register<TNative, TManaged>()
    {
        typeRegistrar.RegisterTypes<TNative, TManaged>();
        return this;
    }
}

public class SystemTypeRegistrationsBuilder 
{
    private readonly ISystemTypeRegistrar typeRegistrar;

    public SystemTypeRegistrationsBuilder(ISystemTypeRegistrar typeRegistrar)
    {
        this.typeRegistrar = typeRegistrar;
    }

    public SystemTypeRegistrationsBuilder Register<TNative, TShared, TConverter>() where TConverter : IConverter, new()
    {
        typeRegistrar.RegisterTypes<TNative, TShared, TConverter>();
        return this;
    }
}
