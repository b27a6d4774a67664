/*
 * Assigns a delegate-typed property a function that converts its arguments and calls a method on a
 * separate target object, in the native direction. The constructor stores the property and a weak
 * reference to the target, then glues immediately. Glue builds conversion info from the delegate's
 * Invoke signature and the method. The native function mapper then wraps the reflective call into
 * a delegate of the property's type. Because the target is held weakly, the assigned delegate does
 * not keep it alive.
 */
using System.Reflection;
using Glue.Converters.Factories;
using Glue.Converters.Functions;

namespace Glue.GluedMembers;

public class GluedNativeFunctionToManagedMethod : IDisposable
{
    private readonly WeakReference<object?> weakManagedObjectWithMethod;
    private readonly PropertyInfo functionProperty;

    public GluedNativeFunctionToManagedMethod(IConverterFactory converterFactory, IFunctionMapper nativeFunctionMapper, object objectWithFunctionProperty, object objectWithMethod, PropertyInfo functionProperty, MethodInfo methodInfo)
    {
        this.functionProperty = functionProperty;
        weakManagedObjectWithMethod = new WeakReference<object?>(objectWithMethod);
        Glue(converterFactory, nativeFunctionMapper, objectWithFunctionProperty, methodInfo);
    }

    private void Glue(IConverterFactory converterFactory, IFunctionMapper nativeFunctionMapper, object objectWithFunctionProperty, MethodInfo methodInfo)
    {
        // Delegate types always expose Invoke, so this throws only when the property type is not a
        // delegate.
        var invokeMethod = functionProperty.PropertyType.GetMethod("Invoke") ?? throw new InvalidOperationException($"{functionProperty.PropertyType} does not have an Invoke method");

        // Invoke is passed before the method here, the reverse of the managed-to-native direction.
        var conversionInfo = DelegationConversionHelper.GetConversionInfo(converterFactory, invokeMethod, methodInfo);

        var managedMethodAsNativeFunction = DelegationConversionHelper.CreateNativeFunction(conversionInfo, nativeFunctionMapper, (convertedParams) =>
        {
            if (!weakManagedObjectWithMethod.TryGetTarget(out var managedObjectWithMethod))
            {
                // Once the target has been collected, calls return null instead of throwing.
                return null;
            }

            return methodInfo.Invoke(managedObjectWithMethod, convertedParams);
        });

        functionProperty.SetValue(objectWithFunctionProperty, managedMethodAsNativeFunction);
    }

    public void Dispose()
    {
    }
}
