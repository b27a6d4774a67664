/*
 * Runs submitted observables one at a time and republishes their results and errors. Requests
 * pushed into Requests are observed on one scheduler and added to a concurrent queue. A pickNext
 * signal, handled on a single event-loop thread unless a test scheduler is registered, starts the
 * next item only when none is running. Each emitted value is published and frees the queue for the
 * next item; an item that completes without emitting frees it on completion. An error drops all
 * pending items and goes to Errors, and new requests are ignored until ResetErrors is called.
 */
namespace PlatformSDK.Core.Threading
{
    using System.Collections.Concurrent;
    using System.Reactive;
    using System.Reactive.Concurrency;
    using System.Reactive.Disposables;
    using System.Reactive.Linq;
    using System.Reactive.Subjects;
    using System;
    using PlatformSDK.Core.Utils;

    public class SingleThreadQueue<T> : CancelableQueue<T>, IDisposable
    {
        private readonly ConcurrentQueue<IObservable<T>> queue;
        private readonly UnitTestingShim shim;
        private readonly Subject<Unit> pickNext;

        private IDisposable? activeItemDisposable;
        private CompositeDisposable? requestsDisposable;
        private EventLoopScheduler defaultProcessorScheduler;

        /// <summary>
        /// isBusy stops a second item from starting while one is subscribed; exceptionOccured
        /// blocks both enqueuing and picking until ResetErrors clears it.
        /// </summary>
        private bool isBusy;
        private bool exceptionOccured;

        public SingleThreadQueue()
        {
            Requests = new Subject<IObservable<T>>();
            Errors = new Subject<Exception>();
            Results = new Subject<T>();

            pickNext = new Subject<Unit>();
            queue = new ConcurrentQueue<IObservable<T>>();

            shim = new UnitTestingShim();

            SubscribeRequests();
        }

        public Subject<IObservable<T>> Requests { get; }
        public Subject<Exception> Errors { get; }
        public Subject<T> Results { get; }

        public void Terminate()
        {
            isBusy = false;
            UnsubscribeActiveRequest();

            // Drains queued items without running them; a request already handed to the request
            // scheduler but not yet enqueued still arrives afterwards.
            while (queue.TryDequeue(out _))
            {
                // Dequeue the items
            }
        }

        public void ResetErrors()
        {
            exceptionOccured = false;
        }

        public void Dispose()
        {
            Terminate();
            UnsubscribeRequests();

            if (defaultProcessorScheduler != null)
            {
                defaultProcessorScheduler.Dispose();
                defaultProcessorScheduler = null;
            }
        }

        private void SubscribeRequests()
        {
            if (requestsDisposable == null)
            {
                requestsDisposable = new CompositeDisposable();

                // Some requests can be delivered from different threads but we want to pass
                // them into the queue sequentially, so we observe new requests on a
                // dedicated scheduler before enqueuing them.
                var observeRequestsScheduler = shim.GetSchedulerByKey(SingleThreadQueueUnitTestingConstants.ObserveRequestsSchedulerKey) ?? Scheduler.Default;
                requestsDisposable.Add(Requests.SubscribeOn(Scheduler.CurrentThread).ObserveOn(observeRequestsScheduler).Subscribe(OnNewRequest));

                // We will process requests with only one thread at a time and we need
                // to have this thread separated from the main thread - used for outside
                // services and observers subscriptions.
                // The event loop is created only when no scheduler is registered under the key, so
                // Dispose releases only a scheduler this queue owns.
                var processQueueScheduler = shim.GetSchedulerByKey(SingleThreadQueueUnitTestingConstants.ProcessQueueSchedulerKey) ?? (defaultProcessorScheduler = new EventLoopScheduler());
                requestsDisposable.Add(pickNext.SubscribeOn(Scheduler.CurrentThread).ObserveOn(processQueueScheduler).Subscribe(OnPickNext));
            }
        }

        private void UnsubscribeRequests()
        {
            if (requestsDisposable != null)
            {
                requestsDisposable.Dispose();
                requestsDisposable = null;
            }
        }

        private void UnsubscribeActiveRequest()
        {
            if (activeItemDisposable != null)
            {
                activeItemDisposable.Dispose();
                activeItemDisposable = null;
            }
        }

        private void OnNewRequest(IObservable<T> request)
        {
            // Requests that arrive after an error are dropped, not kept for later.
            if (!exceptionOccured)
            {
                queue.Enqueue(request);
                pickNext.OnNext(Unit.Default);
            }
        }

        private void OnPickNext(Unit unit)
        {
            // A pickNext signal while busy does nothing; the running item sends another signal
            // when it emits or completes, so queued items still run.
            if (!isBusy && !exceptionOccured && queue.TryDequeue(out var request))
            {
                isBusy = true;
                // Completion frees the queue only for items that emitted nothing, because
                // OnSuccess has already cleared isBusy and signalled pickNext. Doing it again
                // could clear isBusy while the next item is running.
                var emitted = false;
                activeItemDisposable = request.SubscribeOn(Scheduler.CurrentThread).ObserveOn(Scheduler.CurrentThread).Subscribe(
                    r => { emitted = true; OnSuccess(r); },
                    OnException,
                    () =>
                    {
                        if (!emitted)
                        {
                            isBusy = false;
                            pickNext.OnNext(Unit.Default);
                        }
                    });
            }
        }

        private void OnSuccess(T results)
        {
            // The result is published before isBusy clears, so subscribers receive it before the
            // next item can start.
            Results.OnNext(results);
            isBusy = false;
            pickNext.OnNext(Unit.Default);
        }

        private void OnException(Exception ex)
        {
            // The flag is set before Terminate and the Errors publish, so nothing queued runs and
            // later requests are dropped until ResetErrors.
            exceptionOccured = true;
            Terminate();
            Errors.OnNext(ex);
        }
    }
}
