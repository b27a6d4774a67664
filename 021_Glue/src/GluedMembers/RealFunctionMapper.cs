/*
 * Builds typed delegates around an untyped invoke callback. Each delegate converts its arguments
 * with converts[0], converts[1] and so on in position order, packs them into an object array and
 * calls invoke. Func variants pass invoke's result through converts[n], where n is the parameter
 * count, and then SafeCast it to TResult. The converts array therefore needs at least n entries
 * for an Action and n+1 for a Func. GlueAction0 ignores converts entirely.
 */
namespace Glue.GluedMembers;

public static class RealFunctionMapper
{
    /// <summary>
    /// Returns default(T) when the value is null or of another type. For example, a null result
    /// becomes 0 for int and null for a reference type.
    /// </summary>
    private static T SafeCast<T>(this object obj) => obj is T t ? t : default;

    public static Action GlueAction0(Func<object[], object> invoke, Func<object, object>[] converts)
    {
        return () =>
        {
            invoke([]);
        };
    }

    public static Func<TResult> GlueFunc0<TResult>(Func<object[], object> invoke, Func<object, object>[] converts)
    {
        return () =>
        {
            return converts[0](invoke([])).SafeCast<TResult>();
        };
    }

    public static Action<T0> GlueAction1<T0>(Func<object[], object> invoke, Func<object, object>[] converts)
    {
        return (p0) =>
        {
            invoke([converts[0](p0)]);
        };
    }

    public static Func<T0, TResult> GlueFunc1<T0, TResult>(Func<object[], object> invoke, Func<object, object>[] converts)
    {
        return (p0) =>
        {
            // With one parameter, converts[0] handles p0 and converts[1] handles the result.
            return converts[1](invoke([converts[0](p0)])).SafeCast<TResult>();
        };
    }

    public static Action<T0, T1> GlueAction2<T0, T1>(Func<object[], object> invoke, Func<object, object>[] converts)
    {
        return (p0N, p1N) =>
        {
            invoke([converts[0](p0N), converts[1](p1N)]);
        };
    }

    public static Func<T0, T1, TResult> GlueFunc2<T0, T1, TResult>(Func<object[], object> invoke, Func<object, object>[] converts)
    {
        return (p0N, p1N) =>
        {
            return converts[2](invoke([converts[0](p0N), converts[1](p1N)])).SafeCast<TResult>();
        };
    }

    public static Action<T0, T1, T2> GlueAction3<T0, T1, T2>(Func<object[], object> invoke, Func<object, object>[] converts)
    {
        return (p0N, p1N, p2N) =>
        {
            invoke([converts[0](p0N), converts[1](p1N), converts[2](p2N)]);
        };
    }

    public static Func<T0, T1, T2, TResult> GlueFunc3<T0, T1, T2, TResult>(Func<object[], object> invoke, Func<object, object>[] converts)
    {
        return (p0N, p1N, p2N) =>
        {
            // With three parameters, converts[0] to converts[2] handle the arguments and
            // converts[3] handles the result.
            return converts[3](invoke([converts[0](p0N), converts[1](p1N), converts[2](p2N)])).SafeCast<TResult>();
        };
    }
}
