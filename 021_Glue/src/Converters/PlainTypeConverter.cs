/*
 * Converts plain data objects property by property between a managed type and the native type
 * registered for it. Properties are paired by name. For managed to native, a custom constructor is
 * used when one matches the parameter names derived from those properties. Otherwise a native
 * instance comes from the native view-model factory and each matching property is set. Every
 * property value passes through a converter from the setup's factory, so nested plain objects are
 * handled by the same path. Native to managed mirrors the setter path with the managed factory and
 * has no constructor path.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using Glue.Helpers;
using Glue.Registrar;
using Glue.Setup;
using Glue.ViewModels.Factories;

namespace Glue.Converters;

public class PlainTypeConverter : IConverter
{
    private static IGlueSetup Setup => Glue.Instance.Setup;

    public object ConvertManagedToNative(object managedObject)
    {
        var managedType = managedObject.GetType();
        var nativeType = Setup.PlainTypeRegistrar.GetNativeType(managedType);

        var propInfos = TypeHelper.FindMatchingProperties(nativeType, managedType)
            .ToList();

        // The constructor path is taken only when the factory reports a constructor whose
        // parameter names match the camel-cased property names.
        if (Setup.CustomConstructorTypeFactory.TryGetConstructor(nativeType, propInfos.Select(p => GetParamName(p.nativePropertyInfo.Name)).ToArray(), out var ctor))
        {
            var propParams = propInfos
                .Select(p => (GetParamName(p.nativePropertyInfo.Name), GetNativePropertyValue(p, managedObject)))
                .ToDictionary(t => t.Item1, t => t.Item2);

            return Setup.CustomConstructorTypeFactory.Create(nativeType, propParams, ctor);
        }

        var plainViewModel = Setup.NativeViewModelFactory.Create(nativeType);

        foreach (var (nativePropertyInfo, managedPropertyInfo) in propInfos)
        {
            var nativeValue = GetNativePropertyValue((nativePropertyInfo, managedPropertyInfo), managedObject);
            nativePropertyInfo.SetValue(plainViewModel, nativeValue);
        }

        return plainViewModel;
    }

    private object? GetNativePropertyValue((PropertyInfo nativePropertyInfo, PropertyInfo managedPropertyInfo) propInfos, object managedObject)
    {
        // A null property value is passed through as null, since it has no runtime type.
        object? managedPropertyValue = propInfos.managedPropertyInfo.GetValue(managedObject);
        if (managedPropertyValue == null)
            return null;
        // The converter is chosen from the value's runtime type, not from the declared managed
        // property type.
        return Setup.ConverterFactory.Create(propInfos.nativePropertyInfo.PropertyType, managedPropertyValue.GetType()).ConvertManagedToNative(managedPropertyValue);
    }

    /// <summary>
    /// Lowers only the first character. For example, "FirstName" becomes "firstName" and "ID"
    /// becomes "iD".
    /// </summary>
    private string GetParamName(string propertyName)
    {
        return char.ToLowerInvariant(propertyName[0]) + propertyName[1..];
    }

    public object? ConvertNativeToManaged(object nativeObject)
    {
        var setup = Glue.Instance.Setup;

        var nativeType = nativeObject.GetType();
        var managedType = setup.PlainTypeRegistrar.GetManagedType(nativeType);
        var plainViewModel = setup.ManagedViewModelFactory.Create(managedType);

        // Properties are matched against the created instance's runtime type, which is not
        // necessarily managedType itself.
        var propInfos = TypeHelper.FindMatchingProperties(nativeObject.GetType(), plainViewModel.GetType()).ToList();

        foreach (var (nativePropertyInfo, managedPropertyInfo) in propInfos)
        {
            var nativeValue = nativePropertyInfo.GetValue(nativeObject);
            // Unlike the managed-to-native direction, the converter is picked by the declared
            // property types, and a null native value is still handed to it.
            var managedValue = setup.ConverterFactory
                .Create(nativePropertyInfo.PropertyType, managedPropertyInfo.PropertyType)
                .ConvertNativeToManaged(nativeValue);

            managedPropertyInfo.SetValue(plainViewModel, managedValue);
        }

        return plainViewModel;
    }
}
