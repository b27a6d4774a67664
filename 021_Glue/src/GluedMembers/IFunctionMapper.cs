/*
 * Wraps an untyped invoke delegate and its value converters into typed delegates. Action methods
 * take zero to three arguments, and Func methods take the same counts plus a TResult type.
 */
using System;

namespace Glue.GluedMembers;

public interface IFunctionMapper
{
    /// <summary>
    /// Each invoke receives its arguments as an object array; converts holds one untyped conversion
    /// function per value.
    /// </summary>
    object GlueAction0(Func<object[], object> invoke, Func<object, object>[] converts);
    object GlueAction1<T0>(Func<object[], object> invoke, Func<object, object>[] converts);

    object GlueAction2<T0, T1>(Func<object[], object> invoke, Func<object, object>[] converts);
    object GlueAction3<T0, T1, T2>(Func<object[], object> invoke, Func<object, object>[] converts);

    /// <summary>
    /// The Func variants add a final type parameter for the result type, for example
    /// GlueFunc1&lt;int, string&gt; for one int argument and a string result.
    /// </summary>
    object GlueFunc0<TResult>(Func<object[], object> invoke, Func<object, object>[] converts);
    object GlueFunc1<T0, TResult>(Func<object[], object> invoke, Func<object, object>[] converts);

    object GlueFunc2<T0, T1, TResult>(Func<object[], object> invoke, Func<object, object>[] converts);
    object GlueFunc3<T0, T1, T2, TResult>(Func<object[], object> invoke, Func<object, object>[] converts);
}
