/*
 * Implements IFunctionMapper by forwarding each generic method to the same-named static method of
 * RealFunctionMapper and returning the typed delegate as object. Each method takes an invoke
 * callback over an object array and an array of per-value converters. The digit in the name is the
 * delegate's parameter count. Func variants expect one more converter, for the result, placed
 * after the parameter converters.
 */
namespace Glue.GluedMembers;

public class DefaultFunctionMapper : IFunctionMapper
{
    public object GlueAction0(Func<object[], object> invoke, Func<object, object>[] converts)
    {
        return RealFunctionMapper.GlueAction0(invoke, converts);
    }

    public object GlueAction1<T0>(Func<object[], object> invoke, Func<object, object>[] converts)
    {
        return RealFunctionMapper.GlueAction1<T0>(invoke, converts);
    }

    public object GlueAction2<T0, T1>(Func<object[], object> invoke, Func<object, object>[] converts)
    {
        return RealFunctionMapper.GlueAction2<T0, T1>(invoke, converts);
    }

    public object GlueAction3<T0, T1, T2>(Func<object[], object> invoke, Func<object, object>[] converts)
    {
        return RealFunctionMapper.GlueAction3<T0, T1, T2>(invoke, converts);
    }

    /// <summary>
    /// With no parameters, the result converter sits at index 0.
    /// </summary>
    public object GlueFunc0<TResult>(Func<object[], object> invoke, Func<object, object>[] converts)
    {
        return RealFunctionMapper.GlueFunc0<TResult>(invoke, converts);
    }

    public object GlueFunc1<T0, TResult>(Func<object[], object> invoke, Func<object, object>[] converts)
    {
        return RealFunctionMapper.GlueFunc1<T0, TResult>(invoke, converts);
    }

    public object GlueFunc2<T0, T1, TResult>(Func<object[], object> invoke, Func<object, object>[] converts)
    {
        return RealFunctionMapper.GlueFunc2<T0, T1, TResult>(invoke, converts);
    }

    public object GlueFunc3<T0, T1, T2, TResult>(Func<object[], object> invoke, Func<object, object>[] converts)
    {
        return RealFunctionMapper.GlueFunc3<T0, T1, T2, TResult>(invoke, converts);
    }
}
