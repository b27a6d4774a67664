/*
 * Rx operators for request pipelines: converting errors into view exceptions, turning empty lists
 * into NoDataException, and mapping URL strings to Flurl requests.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Jalvenex.Shared.Utils;
using Flurl.Http;

namespace Jalvenex.Shared.Extensions
{
    public static class RxExtensions
    {
        [Obsolete("This method is deprecated, use Jalvenex.Core.Utils.RxUtils.DisposedBy method instead")]
        public static void DisposedBy(this IDisposable disposable, CompositeDisposable disposeBag)
        {
            disposeBag.Add(disposable);
        }

        public static IObservable<T> Rethrow<T>(this IObservable<T> observable)
        {
            // Catch swaps any error for its ToExceptionForView form, so subscribers see only the
            // converted exceptions.
            return observable.Catch((Exception exception) => Observable.Throw<T>(exception.ToExceptionForView()));
        }

        public static IObservable<IList<T>> ErrorIfEmpty<T>(this IObservable<IList<T>> observable)
        {
            // DefaultIfEmpty makes a sequence that completes without items emit an empty list, so
            // that case also fails with NoDataException, as any emitted empty list does.
            return observable
                .DefaultIfEmpty(new List<T>())
                .Select(list =>
                {
                    if (list.Count == 0)
                    {
                        throw new NoDataException("");
                    }

                    return list;
                });
        }

        public static IObservable<IFlurlRequest> ToFlurlRequest(this IObservable<string> observable)
        {
            // Creates one request per URL; nothing is sent here.
            return observable.Select(urlString => new FlurlRequest(urlString));
        }
    }
}
