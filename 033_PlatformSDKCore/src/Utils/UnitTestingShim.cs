using System;
using System.Collections.Concurrent;
using System.Reactive.Concurrency;
using System.Reactive.Linq;

namespace PlatformSDK.Core.Utils
{
    /// <summary>
    /// The schedulers shared code observes and subscribes on. The app sets the factories at start;
    /// tests may set them too, or put a scheduler under a key (see SingleThreadQueueUnitTestingConstants).
    /// </summary>
    public class UnitTestingShim
    {
        public static Func<IScheduler> ObserveSchedulerFactory { get; set; } = () => Scheduler.CurrentThread;

        public static Func<IScheduler> SubscribeSchedulerFactory { get; set; } = () => Scheduler.Default;

        public static ConcurrentDictionary<string, IScheduler> Schedulers { get; } = new ConcurrentDictionary<string, IScheduler>();

        public IScheduler ObserveScheduler => ObserveSchedulerFactory();

        public IScheduler SubscribeScheduler => SubscribeSchedulerFactory();

        /// <summary>
        /// Null when no scheduler was put under the key, so the caller keeps its own default.
        /// </summary>
        public IScheduler GetSchedulerByKey(string key) =>
            Schedulers.TryGetValue(key, out var scheduler) ? scheduler : null;

        /// <summary>
        /// Produces the value once, after the delay, on the subscribe scheduler.
        /// </summary>
        public IObservable<T> GetObservable<T>(Func<T> valueFactory, TimeSpan delay) =>
            Observable.Timer(delay, SubscribeScheduler).Select(_ => valueFactory());
    }
}
