/*
 * Registers a disposable with a CompositeDisposable and returns it, allowing fluent chaining.
 */
using System;
using System.Reactive.Disposables;

namespace Jalvenex.Core.Utils;

public static class RxUtils
{
    public static IDisposable DisposedBy(this IDisposable disposable, CompositeDisposable disposables)
    {
        disposables.Add(disposable);
        return disposable;
    }
}
