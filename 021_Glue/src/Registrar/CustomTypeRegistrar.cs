/*
 * Maps native to managed types that share a simple name, keying both sides by that name, so one
 * entry answers lookups from either direction. Every entry carries the single TConverter instance,
 * which is static and therefore shared by all registrars that use the same converter type.
 */
namespace Glue.Registrar;

using global::Glue.Converters;
using System;
using System.Collections.Generic;

public class CustomTypeRegistrar<TConverter> : ICustomTypeRegistrar where TConverter : IConverter, new()
{
    private static TConverter Converter { get; } = new();
    private Dictionary<string, GluedTypes> RegisteredTypes { get; } = new();

    public void RegisterTypes<TNative, TManaged>()
    {
        var nativeType = typeof(TNative);
        var managedType = typeof(TManaged);
        // Namespaces are ignored: a native Foo and a managed Foo pair up, while Foo and FooVm are
        // rejected.
        if (nativeType.Name != managedType.Name)
        {
            throw new ArgumentException($"[GLUE SETUP] {nativeType.Name} and {managedType.Name} Types should have same name to be registered!");
        }

        // Dictionary.Add throws ArgumentException if a type with the same name is already
        // registered.
        RegisteredTypes.Add(managedType.Name, new GluedTypes(nativeType, managedType, Converter));
    }

    public Type? GetNativeType(Type sharedType)
    {
        return RegisteredTypes.GetValueOrDefault(sharedType.Name)?.NativeType;
    }

    public Type? GetNativeType(string typeName)
    {
        return RegisteredTypes.GetValueOrDefault(typeName)?.NativeType;
    }

    public Type? GetManagedType(Type nativeType)
    {
        return RegisteredTypes.GetValueOrDefault(nativeType.Name)?.ManagedType;
    }
    
    public bool TypeRegistered(Type type)
    {
        return RegisteredTypes.ContainsKey(type.Name);
    }

    public IConverter? GetConverterFromManagedType(Type managedType)
    {
        return RegisteredTypes.GetValueOrDefault(managedType.Name)?.Converter;
    }

    public IConverter? GetConverterFromNativeType(Type nativeType)
    {
        return RegisteredTypes.GetValueOrDefault(nativeType.Name)?.Converter;
    }
}

/// <summary>
/// Immutable triple of native type, managed type and the converter used between them.
/// </summary>
public class GluedTypes
{
    public GluedTypes(Type nativeType, Type managedType, IConverter converter)
    {
        NativeType = nativeType;
        ManagedType = managedType;
        Converter = converter;
    }

    public Type NativeType { get; }
    public Type ManagedType { get; }
    public IConverter Converter { get; }
}
