/*
 * Registers system type pairs, each with an explicit converter, and looks them up by exact Type
 * equality rather than by name. Lookups scan the set linearly. Because GluedTypes does not
 * override equality, each RegisterTypes call adds a new entry with its own converter instance.
 */
using Glue.Converters;

namespace Glue.Registrar;

public class NativeSystemTypeRegistrar : ISystemTypeRegistrar
{
    private readonly HashSet<GluedTypes> systemTypes = new HashSet<GluedTypes>();
    
    public Type? GetManagedType(Type nativeType)
    {
        return systemTypes.FirstOrDefault(t => t.NativeType == nativeType)?.ManagedType;
    }

    public Type? GetNativeType(Type managedType)
    {
        return systemTypes.FirstOrDefault(t => t.ManagedType == managedType)?.NativeType;
    }

    public IConverter? GetConverterFromManagedType(Type managedType)
    {
        return systemTypes.FirstOrDefault(t => t.ManagedType == managedType)?.Converter;
    }

    public IConverter? GetConverterFromNativeType(Type nativeType)
    {
        return systemTypes.FirstOrDefault(t => t.NativeType == nativeType)?.Converter;
    }

    public void RegisterTypes<TNative, TManaged, TConverter>() where TConverter : IConverter, new()
    {
        systemTypes.Add(new GluedTypes(typeof(TNative), typeof(TManaged), new TConverter()));
    }
}
