// Stand-in for AndroidX.Lifecycle's ILifecycleObserver, ILifecycleOwner, Lifecycle (with the
// Lifecycle.Event.OnCreate/OnStart/OnStop attributes Xamarin binds the annotations as) and
// ProcessLifecycleOwner: the process is created when first asked for, started while any activity
// is started and stopped when the last one stops. An observer's methods carrying an event
// attribute are called for each event, and a new observer is first brought up to the current state.
using System.Reflection;
using Android.Runtime;

namespace AndroidX.Lifecycle
{
    [Register("androidx/lifecycle/LifecycleObserver", "", "AndroidX.Lifecycle.ILifecycleObserverInvoker")]
    public interface ILifecycleObserver : IJavaObject { }

    [Register("androidx/lifecycle/LifecycleOwner", "", "AndroidX.Lifecycle.ILifecycleOwnerInvoker")]
    public interface ILifecycleOwner : IJavaObject
    {
        Lifecycle Lifecycle { get; }
    }

    [Register("androidx/lifecycle/Lifecycle", DoNotGenerateAcw = true)]
    public abstract class Lifecycle : Java.Lang.Object
    {
        public abstract void AddObserver(ILifecycleObserver observer);
        public abstract void RemoveObserver(ILifecycleObserver observer);

        public enum State { Destroyed, Initialized, Created, Started, Resumed }

        [Register("androidx/lifecycle/Lifecycle$Event", DoNotGenerateAcw = true)]
        public sealed class Event : Java.Lang.Object
        {
            Event() { }

            /// <summary>Marks an observer method called for one lifecycle event.</summary>
            public abstract class EventAttribute : Attribute
            {
                private protected EventAttribute(State reached, bool up) { Reached = reached; Up = up; }
                internal State Reached { get; }
                internal bool Up { get; }
            }

            [AttributeUsage(AttributeTargets.Method)] public sealed class OnCreateAttribute : EventAttribute { public OnCreateAttribute() : base(State.Created, true) { } }
            [AttributeUsage(AttributeTargets.Method)] public sealed class OnStartAttribute : EventAttribute { public OnStartAttribute() : base(State.Started, true) { } }
            [AttributeUsage(AttributeTargets.Method)] public sealed class OnStopAttribute : EventAttribute { public OnStopAttribute() : base(State.Created, false) { } }
        }
    }

    /// <summary>A lifecycle moved by its owner; observers hear every step in order.</summary>
    public sealed class LifecycleRegistry : Lifecycle
    {
        readonly List<ILifecycleObserver> observers = new();

        public State CurrentState { get; private set; } = State.Initialized;

        public override void AddObserver(ILifecycleObserver observer)
        {
            observers.Add(observer);
            for (var s = State.Created; s <= CurrentState; s++) Dispatch(observer, s, true);
        }

        public override void RemoveObserver(ILifecycleObserver observer) => observers.Remove(observer);

        /// <summary>Moves to the state, one step at a time, telling each observer of each step.</summary>
        public void MoveTo(State target)
        {
            while (CurrentState != target) {
                bool up = target > CurrentState;
                var reached = up ? CurrentState + 1 : CurrentState - 1;
                if (!up && reached == State.Initialized) reached = State.Destroyed;
                CurrentState = reached;
                foreach (var o in observers.ToList()) Dispatch(o, reached, up);
            }
        }

        static void Dispatch(ILifecycleObserver observer, State reached, bool up)
        {
            foreach (var m in observer.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (m.GetCustomAttribute<Event.EventAttribute>() is { } a && a.Reached == reached && a.Up == up)
                    m.Invoke(observer, null);
        }
    }

    [Register("androidx/lifecycle/ProcessLifecycleOwner", DoNotGenerateAcw = true)]
    public sealed class ProcessLifecycleOwner : Java.Lang.Object, ILifecycleOwner
    {
        static readonly ProcessLifecycleOwner instance = new();
        readonly LifecycleRegistry registry = new();
        int started;

        ProcessLifecycleOwner() { registry.MoveTo(Lifecycle.State.Created); }

        public static ILifecycleOwner Get() => instance;

        public Lifecycle Lifecycle => registry;

        /// <summary>Told by each activity as it starts and stops.</summary>
        internal static void ActivityStarted()
        {
            if (++instance.started == 1) instance.registry.MoveTo(Lifecycle.State.Resumed);
        }

        internal static void ActivityStopped()
        {
            if (instance.started > 0 && --instance.started == 0) instance.registry.MoveTo(Lifecycle.State.Created);
        }
    }
}

namespace Java.Interop
{
    /// <summary>Stand-in for Java.Interop's ExportAttribute: exposes a method to Java (here, it only marks it).</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class ExportAttribute : Attribute
    {
    }
}
