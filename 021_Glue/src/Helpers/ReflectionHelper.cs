/*
 * Closes a generic method over the given type arguments and returns a non-generic method
 * unchanged, so callers can treat both alike.
 */
using System.Reflection;
using Glue.GluedMembers;

namespace Glue.Helpers;

public static class ReflectionHelper
{
    public static MethodInfo MakeGenericMethodIfNeeded(this MethodInfo method, Type[] genericArguments)
    {
        return method.IsGenericMethod ? method.MakeGenericMethod(genericArguments) : method;
    }
}
