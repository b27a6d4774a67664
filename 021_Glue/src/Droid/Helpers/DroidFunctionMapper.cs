/*
 * Android function mapper. Each method calls RealFunctionMapper's method of the same name and type
 * arguments, giving it the invoke callback and the converters. The result is passed to the
 * matching ToKotlinFunction overload, so the caller gets a Java object implementing a Kotlin
 * function interface that Android code can call back into.
 */
using System;
using Glue.GluedMembers;
using Glue.Helpers;

namespace Glue.Droid.Helpers;

public class DroidFunctionMapper : IFunctionMapper
{
	/// <summary>
	/// GlueAction0 takes no type arguments, since a parameterless void function has no types to
	/// close over.
	/// </summary>
	public object GlueAction0(Func<object[], object?> invoke, Func<object, object>[] converts)
	{
		return RealFunctionMapper.GlueAction0(invoke, converts).ToKotlinFunction();
	}
	 
	public object GlueAction1<T0>(Func<object[], object?> invoke, Func<object, object>[] converts)
	{
		return RealFunctionMapper.GlueAction1<T0>(invoke, converts).ToKotlinFunction();
	}

	public object GlueAction2<T0, T1>(Func<object[], object?> invoke, Func<object, object>[] converts)
	{
		return RealFunctionMapper.GlueAction2<T0, T1>(invoke, converts).ToKotlinFunction();
	}

	public object GlueAction3<T0, T1, T2>(Func<object[], object?> invoke, Func<object, object>[] converts)
	{
		return RealFunctionMapper.GlueAction3<T0, T1, T2>(invoke, converts).ToKotlinFunction();
	}

	public object GlueFunc0<TResult>(Func<object[], object?> invoke, Func<object, object>[] converts)
	{
		return RealFunctionMapper.GlueFunc0<TResult>(invoke, converts).ToKotlinFunction();
	}

	public object GlueFunc1<T0, TResult>(Func<object[], object?> invoke, Func<object, object>[] converts)
	{
		return RealFunctionMapper.GlueFunc1<T0,TResult>(invoke, converts).ToKotlinFunction();
	}

	public object GlueFunc2<T0, T1, TResult>(Func<object[], object?> invoke, Func<object, object>[] converts)
	{
		return RealFunctionMapper.GlueFunc2<T0, T1, TResult>(invoke, converts).ToKotlinFunction();
	}

	public object GlueFunc3<T0, T1, T2, TResult>(Func<object[], object?> invoke, Func<object, object>[] converts)
	{
		return RealFunctionMapper.GlueFunc3<T0, T1, T2, TResult>(invoke, converts).ToKotlinFunction();
	}
}
