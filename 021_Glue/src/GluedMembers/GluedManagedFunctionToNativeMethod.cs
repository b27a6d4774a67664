/*
 * Assigns a delegate-typed property a function that converts its arguments and calls a method on a
 * separate target object. The constructor stores the property and a weak reference to the target,
 * then glues immediately. Glue builds conversion info from the method and the delegate's Invoke
 * signature. The managed function mapper then wraps the reflective call into a delegate of the
 * property's type. Because the target is held weakly, the assigned delegate does not keep it
 * alive.
 */
using System.Reflection;
using Glue.Converters.Factories;
using Glue.Converters.Functions;

namespace Glue.GluedMembers;

public class GluedManagedFunctionToNativeMethod : IDisposable
{
    private readonly WeakReference<object?> weakNativeObjectWithMethod;
    private readonly PropertyInfo functionProperty;

    public GluedManagedFunctionToNativeMethod(IConverterFactory converterFactory, IFunctionMapper managedFunctionMapper, object objectWithFunctionProperty, object objectWithMethod, PropertyInfo functionProperty, MethodInfo methodInfo)
    {
        this.functionProperty = functionProperty;
        weakNativeObjectWithMethod = new WeakReference<object?>(objectWithMethod);
        Glue(converterFactory, managedFunctionMapper, objectWithFunctionProperty, methodInfo);
    }

    private void Glue(IConverterFactory converterFactory, IFunctionMapper managedFunctionMapper, object objectWithFunctionProperty, MethodInfo methodInfo)
    {
        // Delegate types always expose Invoke, so this throws only when the property type is not a
        // delegate.
        var invokeMethod = functionProperty.PropertyType.GetMethod("Invoke") ?? throw new InvalidOperationException($"{functionProperty.PropertyType} does not have an Invoke method");

        // The method is passed before Invoke here, the reverse of the order used for the
        // native-to-managed direction.
        var conversionInfo = DelegationConversionHelper.GetConversionInfo(converterFactory, methodInfo, invokeMethod);

        var nativeMethodAsManagedFunc = DelegationConversionHelper.CreateManagedFunction(conversionInfo, managedFunctionMapper, (convertedParams) =>
        {
            if (!weakNativeObjectWithMethod.TryGetTarget(out var nativeObjectWithMethod))
            {
                // Once the target has been collected, calls return null instead of throwing.
                return null;
            }

            return methodInfo.Invoke(nativeObjectWithMethod, convertedParams);
        });

        functionProperty.SetValue(objectWithFunctionProperty, nativeMethodAsManagedFunc);
    }

    public void Dispose()
    {
    }
}
