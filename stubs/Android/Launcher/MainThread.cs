// Stand-in for the Android host's main (UI) thread as tests and the launcher reach it: runs work
// on the main looper's thread and waits for it, waits until the main thread is idle, and keeps
// what crashed there. Also the main thread's SynchronizationContext (awaits in main-thread code
// come back to it, as on Android) and ReactiveUI's RxApp.MainThreadScheduler over the main looper
// (what ReactiveUI's Android layer does with its HandlerScheduler).
using System.Collections.Concurrent;
using System.Reactive.Concurrency;
using System.Runtime.ExceptionServices;
using Android.OS;
using AndroidX.Arch.Core.Executor;
using ReactiveUI;

namespace Android.Host
{
    public static class MainThread
    {
        static readonly ConcurrentQueue<Exception> crashes = new();
        static readonly object setupGate = new();
        static IScheduler? scheduler;

        /// <summary>The main looper (its thread starts on first use, with RxApp's main thread scheduler set to it).</summary>
        public static Looper Looper
        {
            get
            {
                var looper = Looper.MainLooper;
                if (scheduler == null) SetUp(looper);
                return looper;
            }
        }

        static void SetUp(Looper looper)
        {
            lock (setupGate) {
                if (scheduler != null) return;
                var context = RunOnLoop(looper, () => SynchronizationContext.Current!);
                var s = new SynchronizationContextScheduler(context, false);
                // LiveData's posted values run on this thread too.
                Looper.Idle += () => { ArchTaskExecutor.Instance.RunPendingMainThreadTasks(); return false; };
                RunOnLoop(looper, () => RxApp.MainThreadScheduler = s);
                RxApp.MainThreadScheduler = s;
                scheduler = s;
            }
        }

        public static bool IsCurrent => Looper.MainLooper.IsCurrentThread;

        public static void Post(Action action) => new Handler(Looper).Post(action);

        public static void PostDelayed(Action action, long delayMillis) => new Handler(Looper).PostDelayed(action, delayMillis);

        /// <summary>Runs the action on the main thread and waits for it; its exception is thrown here.</summary>
        public static void RunAndWait(Action action) => RunAndWait<object?>(() => { action(); return null; });

        /// <summary>Runs the function on the main thread and returns its result.</summary>
        public static T RunAndWait<T>(Func<T> function)
        {
            var looper = Looper;
            return RunOnLoop(looper, function);
        }

        static T RunOnLoop<T>(Looper looper, Func<T> function)
        {
            if (looper.IsCurrentThread) return function();
            T result = default!;
            ExceptionDispatchInfo? error = null;
            using var done = new ManualResetEventSlim();
            looper.Enqueue(() => {
                try { result = function(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                finally { done.Set(); }
            }, Looper.UptimeMillis);
            done.Wait();
            error?.Throw();
            return result;
        }

        /// <summary>Waits until the main thread has run everything due now (and LiveData's posted
        /// values), then throws what crashed on it meanwhile. Messages posted with a delay still to
        /// run are not waited for.</summary>
        public static void WaitIdle(TimeSpan? timeout = null)
        {
            var looper = Looper;
            if (looper.IsCurrentThread) throw new InvalidOperationException("WaitIdle on the main thread would wait for itself");
            var deadline = DateTime.UtcNow + (timeout ?? TimeSpan.FromSeconds(30));
            while (true) {
                RunOnLoop(looper, () => { ArchTaskExecutor.Instance.RunPendingMainThreadTasks(); return 0; });
                if (looper.IsIdle) break;
                if (DateTime.UtcNow > deadline) throw new TimeoutException("The main thread did not become idle");
                Thread.Sleep(2);
            }
            ThrowIfCrashed();
        }

        /// <summary>Waits (the main thread idle between tries) until the condition, asked on the
        /// main thread, holds; false when the time is up.</summary>
        public static bool WaitUntil(Func<bool> condition, TimeSpan? timeout = null)
        {
            var deadline = DateTime.UtcNow + (timeout ?? TimeSpan.FromSeconds(20));
            while (true) {
                WaitIdle();
                if (RunAndWait(condition)) return true;
                if (DateTime.UtcNow > deadline) return false;
                Thread.Sleep(20);
            }
        }

        /// <summary>What crashed on the main thread since last asked (an app on a device would have stopped).</summary>
        public static IReadOnlyList<Exception> TakeCrashes()
        {
            var list = new List<Exception>();
            while (crashes.TryDequeue(out var e)) list.Add(e);
            return list;
        }

        public static void ThrowIfCrashed()
        {
            var list = TakeCrashes();
            if (list.Count == 1) ExceptionDispatchInfo.Throw(list[0]);
            if (list.Count > 1) throw new AggregateException("Crashes on the main thread", list);
        }

        /// <summary>Runs one message of the loop; an exception is kept as a crash.</summary>
        internal static void Run(Action action)
        {
            try { action(); }
            catch (Exception e) { Crashed(e); }
        }

        internal static bool Run(Func<bool> function)
        {
            try { return function(); }
            catch (Exception e) { Crashed(e); return false; }
        }

        static void Crashed(Exception e)
        {
            Console.Error.WriteLine("FATAL EXCEPTION: main\n" + e);
            crashes.Enqueue(e);
        }
    }

    /// <summary>The main thread's SynchronizationContext: Post queues on the looper, Send runs and waits.</summary>
    sealed class LooperSynchronizationContext : SynchronizationContext
    {
        readonly Looper looper;

        public LooperSynchronizationContext(Looper looper) { this.looper = looper; }

        public override void Post(SendOrPostCallback d, object? state) => looper.Enqueue(() => d(state), Looper.UptimeMillis);

        public override void Send(SendOrPostCallback d, object? state)
        {
            if (looper.IsCurrentThread) { d(state); return; }
            MainThread.RunAndWait(() => d(state));
        }

        public override SynchronizationContext CreateCopy() => this;
    }
}
