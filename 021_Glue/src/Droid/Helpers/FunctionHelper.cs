/*
 * Adapts .NET Action and Func delegates with up to three parameters into Java objects implementing
 * Kotlin's Function0 to Function3 interfaces, so Java or Kotlin code can call them. Each adapter
 * keeps its delegate and casts every incoming Java argument to the delegate's parameter type.
 * Action adapters return null, while func adapters return the result as a Java object.
 */
using System;
using Kotlin.Jvm.Functions;
using Object = Java.Lang.Object;

namespace Glue.Droid.Helpers;

public static class FunctionHelper
{
	public static Object ToKotlinFunction(this Action action)
	{
		return new KotlinAction0(action);
	}
	
	public static Object ToKotlinFunction<T0>(this Action<T0> action)
	{
		return new KotlinAction1<T0>(action);
	}

	public static Object ToKotlinFunction<T0, T1>(this Action<T0, T1> action)
	{
		return new KotlinAction2<T0, T1>(action);
	}

	public static Object ToKotlinFunction<T0, T1, T2>(this Action<T0, T1, T2> action)
	{
		return new KotlinAction3<T0, T1, T2>(action);
	}

	public static Object ToKotlinFunction<TResult>(this Func<TResult> func)
	{
		return new KotlinFunc0<TResult>(func);
	}

	public static Object ToKotlinFunction<T0, TResult>(this Func<T0, TResult> func)
	{
		return new KotlinFunc1<T0, TResult>(func);
	}

	public static Object ToKotlinFunction<T0, T1, TResult>(this Func<T0, T1, TResult> func)
	{
		return new KotlinFunc2<T0, T1, TResult>(func);
	}

	public static Object ToKotlinFunction<T0, T1, T2, TResult>(this Func<T0, T1, T2, TResult> func)
	{
		return new KotlinFunc3<T0, T1, T2, TResult>(func);
	}

	private class KotlinAction0 : Object, IFunction0
	{
		private readonly Action action;

		public KotlinAction0(Action action)
		{
			this.action = action;
		}

		/// <summary>
		/// Kotlin's Invoke must return an object, so the action adapters return null after running
		/// the delegate.
		/// </summary>
		public Object? Invoke()
		{
			action();
			return null;
		}
	}

	private class KotlinAction1<T0> : Object, IFunction1
	{
		private readonly Action<T0> action;

		public KotlinAction1(Action<T0> action)
		{
			this.action = action;
		}

		public Object? Invoke(Object? p0)
		{
			action(Unwrap<T0>(p0));
			return null;
		}
	}

	private class KotlinAction2<T0, T1> : Object, IFunction2
	{
		private readonly Action<T0, T1> action;

		public KotlinAction2(Action<T0, T1> action)
		{
			this.action = action;
		}

		public Object? Invoke(Object? p0, Object? p1)
		{
			action(Unwrap<T0>(p0), Unwrap<T1>(p1));
			return null;
		}
	}

	private class KotlinAction3<T0, T1, T2> : Object, IFunction3
	{
		private readonly Action<T0, T1, T2> action;

		public KotlinAction3(Action<T0, T1, T2> action)
		{
			this.action = action;
		}

		public Object? Invoke(Object? p0, Object? p1, Object? p2)
		{
			action(Unwrap<T0>(p0), Unwrap<T1>(p1), Unwrap<T2>(p2));
			return null;
		}
	}

	private class KotlinFunc0<TResult> : Object, IFunction0
	{
		private readonly Func<TResult> func;

		public KotlinFunc0(Func<TResult> func)
		{
			this.func = func;
		}

		public Object? Invoke()
		{
			// The as cast yields null for any result that isn't a Java.Lang.Object, such as a
			// plain .NET int or string, so callers only see Java-typed results; the other func
			// adapters behave the same way.
			return func() as Object;
		}
	}

	private class KotlinFunc1<T0, TResult> : Object, IFunction1
	{
		private readonly Func<T0, TResult> func;

		public KotlinFunc1(Func<T0, TResult> func)
		{
			this.func = func;
		}

		public Object? Invoke(Object? p0)
		{
			return func(Unwrap<T0>(p0)) as Object;
		}
	}

	private class KotlinFunc2<T0, T1, TResult> : Object, IFunction2
	{
		private readonly Func<T0, T1, TResult> func;

		public KotlinFunc2(Func<T0,T1, TResult> func)
		{
			this.func = func;
		}

		public Object? Invoke(Object? p0, Object? p1)
		{
			return func(Unwrap<T0>(p0), Unwrap<T1>(p1)) as Object;
		}
	}

	private class KotlinFunc3<T0, T1, T2, TResult> : Object, IFunction3
	{
		private readonly Func<T0, T1, T2, TResult> func;

		public KotlinFunc3(Func<T0, T1, T2, TResult> func)
		{
			this.func = func;
		}

		public Object? Invoke(Object? p0, Object? p1, Object? p2)
		{
			return func(Unwrap<T0>(p0), Unwrap<T1>(p1), Unwrap<T2>(p2)) as Object;
		}
	}
	
	/// <summary>
	/// Accepts IDisposable, which Java.Lang.Object implements. Null becomes default(T0), e.g. 0 for
	/// int. Anything else is cast directly, so a Java Integer passed where T0 is a .NET int throws
	/// InvalidCastException.
	/// </summary>
	private static T0? Unwrap<T0>(IDisposable? p0)
	{
		return p0 is not null ? (T0?)(object?)p0 : default;
	}
}
