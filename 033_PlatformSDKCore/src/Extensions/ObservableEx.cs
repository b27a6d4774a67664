/*
 * For each source item this runs the task, takes its single result and maps it with resultFunc.
 * SelectMany merges the results, so they arrive in the order the tasks complete, not in source
 * order.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;

namespace PlatformSDK.Core.Extensions;

public static class ObservableEx
{
	public static IObservable<TResult> FromTask<TSource, TTaskResult, TResult>(this IObservable<TSource> source,
																				  Func<TSource, Task<TTaskResult>> taskFunc,
																				  Func<TTaskResult, TResult> resultFunc)
	{
		return source.SelectMany(
			item => taskFunc(item).ToObservable().Take(1).Select(resultFunc));
	}
}
