/*
 * Extension methods that pipe any value through a lambda: mapping it, acting on it then returning
 * it, or mapping only if a predicate holds.
 */
using System;

namespace Glue.Common;

public static class Helpers
{
	public static TOut To<TIn, TOut>(this TIn @object, Func<TIn, TOut> func)
	{
		return func(@object);
	}

	public static T Do<T>(this T @object, Action<T> func)
	{
		func(@object);
		return @object;
	}

	public static T If<T>(this T @object, Func<T, bool> predicate, Func<T, T> func)
	{
		if (predicate(@object))
			return func(@object);
		return @object;
	}
}
