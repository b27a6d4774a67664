/*
 * Presents several registrars as one. Each lookup asks them in constructor order and returns the
 * first non-null answer, so an earlier registrar wins when two know the same type. FirstOrDefault
 * stops at the first hit, so later registrars are not queried; with no registrars or no match, the
 * result is null.
 */
using Glue.Converters;

namespace Glue.Registrar;

public class CombinedTypeRegistrar : IReadonlyTypeRegistrar
{
    private IReadonlyTypeRegistrar[] Registrars { get; }
    
    public CombinedTypeRegistrar(params IReadonlyTypeRegistrar[] registrars)
    {
        Registrars = registrars;
    }
    
    public Type GetManagedType(Type nativeType)
    {
        return Registrars.Select(r => r.GetManagedType(nativeType)).FirstOrDefault(t => t != null);
    }

    public Type? GetNativeType(Type managedType)
    {
        return Registrars.Select(r => r.GetNativeType(managedType)).FirstOrDefault(t => t != null);
    }

    public IConverter? GetConverterFromManagedType(Type managedType)
    {
        return Registrars.Select(r => r.GetConverterFromManagedType(managedType)).FirstOrDefault(t => t != null);
    }

    public IConverter? GetConverterFromNativeType(Type nativeType)
    {
        return Registrars.Select(r => r.GetConverterFromNativeType(nativeType)).FirstOrDefault(t => t != null);
    }
}
