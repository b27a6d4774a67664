/*
 * Disposable queue contract that exposes three subjects. Requests carries observables of T,
 * Results carries T values and Errors carries exceptions. Terminate and ResetErrors are also
 * required.
 */
using System;

using System.Reactive.Linq;

using System.Reactive.Subjects;

namespace PlatformSDK.Core.Threading
{
    public interface CancelableQueue<T> : IDisposable
    {
        void Terminate();

        Subject<IObservable<T>> Requests { get; }

        Subject<Exception> Errors { get; }

        Subject<T> Results { get; }

        void ResetErrors();
    }
}
