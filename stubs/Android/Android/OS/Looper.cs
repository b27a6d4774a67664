// Stand-in for Mono.Android's Android.OS.Looper: the message loop of a thread. The stand-in host
// has one, the main looper: a dedicated thread that runs the messages posted to it (by Handler,
// Activity.RunOnUiThread, View.Post, the main SynchronizationContext and RxApp's main thread
// scheduler) one at a time, in the order they are due.
using Android.Host;
using Android.Runtime;

namespace Android.OS
{
    [Register("android/os/Looper", DoNotGenerateAcw = true)]
    public sealed class Looper : Java.Lang.Object
    {
        static readonly object startGate = new();
        static Looper? main;
        [ThreadStatic] static Looper? current;

        readonly object gate = new();
        readonly List<(long Due, long Seq, Action Action)> queue = new();
        long seq;
        bool running;
        Thread? thread;

        Looper() { }

        /// <summary>The main thread's looper; its thread starts on first use.</summary>
        public static Looper MainLooper
        {
            get
            {
                lock (startGate) {
                    if (main != null) return main;
                    var looper = new Looper();
                    var started = new ManualResetEventSlim();
                    looper.thread = new Thread(() => {
                        current = looper;
                        SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(looper));
                        started.Set();
                        looper.Loop();
                    }) {
                        IsBackground = true, Name = "main",
                    };
                    looper.thread.Start();
                    started.Wait();
                    return main = looper;
                }
            }
        }

        public bool IsCurrentThread => ReferenceEquals(current, this);

        internal Thread Thread => thread!;

        internal static long UptimeMillis => Environment.TickCount64;

        /// <summary>Queues an action to run at the given uptime (milliseconds).</summary>
        internal void Enqueue(Action action, long dueUptimeMillis)
        {
            lock (gate) {
                var item = (dueUptimeMillis, seq++, action);
                int i = queue.FindIndex(q => q.Due > dueUptimeMillis);
                if (i < 0) queue.Add(item); else queue.Insert(i, item);
                Monitor.PulseAll(gate);
            }
        }

        /// <summary>Whether nothing is running and nothing is due now (later delayed messages may wait).</summary>
        internal bool IsIdle
        {
            get { lock (gate) return !running && (queue.Count == 0 || queue[0].Due > UptimeMillis); }
        }

        /// <summary>Runs after every message on the loop's thread (the host's housekeeping).</summary>
        internal static event Action? AfterMessage;

        /// <summary>Asked on the loop's thread when idle: runs pending work of other main-thread queues, true if it ran any.</summary>
        internal static event Func<bool>? Idle;

        void Loop()
        {
            while (true) {
                Action action;
                lock (gate) {
                    while (true) {
                        long now = UptimeMillis;
                        if (queue.Count > 0 && queue[0].Due <= now) break;
                        if (RunIdleWork()) continue;
                        int wait = queue.Count == 0 ? 20 : (int)Math.Clamp(queue[0].Due - now, 1, 20);
                        Monitor.Wait(gate, wait);
                    }
                    action = queue[0].Action;
                    queue.RemoveAt(0);
                    running = true;
                }
                try {
                    MainThread.Run(action);
                    AfterMessage?.Invoke();
                } finally {
                    lock (gate) { running = false; Monitor.PulseAll(gate); }
                }
            }
        }

        /// <summary>Called holding the gate; runs the idle work outside it.</summary>
        bool RunIdleWork()
        {
            var idle = Idle;
            if (idle == null) return false;
            running = true;
            Monitor.Exit(gate);
            bool ran = false;
            try {
                foreach (Func<bool> f in idle.GetInvocationList())
                    ran |= MainThread.Run(f);
                if (ran) AfterMessage?.Invoke();
            } finally {
                Monitor.Enter(gate);
                running = false;
                Monitor.PulseAll(gate);
            }
            return ran;
        }
    }
}
