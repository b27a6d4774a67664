// Stand-in additions for 021_Glue: java.lang.Class and java.util.UUID (the boxes are in
// Java.Lang/Boxes.cs), AndroidX lifecycle's ViewModel, LiveData / MutableLiveData /
// Observer (with LiveData's versioned delivery: a new observer gets the current value at once, a
// set value reaches every observer that has not seen it, a posted value is set later on the main
// thread) and SavedStateHandle, and AndroidX's ArchTaskExecutor (the main-thread queue LiveData
// posts to).
using Android.Runtime;

namespace Java.Lang
{
    /// <summary>A Java class object, named by its binary name ("com.x.Outer$Inner").</summary>
    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        Class(string name) { Name = name; }

        /// <summary>The class of a binary name; JNI names ("com/x/Y") are taken too.</summary>
        public static Class ForName(string className) => new Class(className.Replace('/', '.'));

        public string Name { get; }

        public string? SimpleName => Name.Substring(System.Math.Max(Name.LastIndexOf('.'), Name.LastIndexOf('$')) + 1);
    }
}

namespace Java.Util
{
    [Register("java/util/UUID", DoNotGenerateAcw = true)]
    public sealed class UUID : Java.Lang.Object
    {
        readonly Guid value;
        UUID(Guid value) { this.value = value; }

        /// <summary>Parses the standard hyphenated form; throws on anything else, as Java does.</summary>
        public static UUID FromString(string name) => new UUID(Guid.ParseExact(name, "D"));

        public override string ToString() => value.ToString("D");
    }
}

namespace AndroidX.Arch.Core.Executor
{
    /// <summary>The main-thread queue LiveData posts to; the host drains it as the main looper would.</summary>
    public sealed class ArchTaskExecutor
    {
        readonly Queue<Action> pending = new();

        public static ArchTaskExecutor Instance { get; } = new();

        public void PostToMainThread(Action task)
        {
            lock (pending) pending.Enqueue(task);
        }

        /// <summary>Runs the posted tasks (and those they post) in order.</summary>
        public void RunPendingMainThreadTasks()
        {
            while (true) {
                Action task;
                lock (pending) {
                    if (pending.Count == 0) return;
                    task = pending.Dequeue();
                }
                task();
            }
        }
    }
}

namespace AndroidX.Lifecycle
{
    [Register("androidx/lifecycle/ViewModel", DoNotGenerateAcw = true)]
    public abstract class ViewModel : Java.Lang.Object
    {
        protected ViewModel() { }
        protected ViewModel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("androidx/lifecycle/Observer", "", "AndroidX.Lifecycle.IObserverInvoker")]
    public interface IObserver : IJavaObject
    {
        void OnChanged(Java.Lang.Object? value);
    }

    [Register("androidx/lifecycle/LiveData", DoNotGenerateAcw = true)]
    public abstract class LiveData : Java.Lang.Object
    {
        static readonly object NotSet = new();

        sealed class Entry { public int LastVersion = -1; }

        readonly List<(IObserver Observer, Entry Entry)> observers = new();
        Java.Lang.Object? data;
        int version = -1;
        object pendingData = NotSet;

        protected LiveData() { }
        protected LiveData(Java.Lang.Object? value) { data = value; version = 0; }

        public Java.Lang.Object? Value
        {
            get => data;
            protected set
            {
                version++;
                data = value;
                foreach (var (observer, entry) in observers.ToArray())
                    Notify(observer, entry);
            }
        }

        void Notify(IObserver observer, Entry entry)
        {
            if (entry.LastVersion >= version) return;
            entry.LastVersion = version;
            observer.OnChanged(data);
        }

        /// <summary>Sets the value on the main thread later; of several posts before then, the last wins.</summary>
        protected void PostValue(Java.Lang.Object? value)
        {
            bool post;
            lock (observers) {
                post = pendingData == NotSet;
                pendingData = value!;
            }
            if (!post) return;
            AndroidX.Arch.Core.Executor.ArchTaskExecutor.Instance.PostToMainThread(() => {
                object next;
                lock (observers) {
                    next = pendingData;
                    pendingData = NotSet;
                }
                Value = (Java.Lang.Object?)next;
            });
        }

        /// <summary>Adds an always-active observer; it gets the current value at once when there is one.</summary>
        public void ObserveForever(IObserver observer)
        {
            if (observers.Any(o => ReferenceEquals(o.Observer, observer))) return;
            var entry = new Entry();
            observers.Add((observer, entry));
            Notify(observer, entry);
        }

        public void RemoveObserver(IObserver? observer) => observers.RemoveAll(o => ReferenceEquals(o.Observer, observer));
    }

    [Register("androidx/lifecycle/MutableLiveData", DoNotGenerateAcw = true)]
    public class MutableLiveData : LiveData
    {
        public MutableLiveData() { }
        public MutableLiveData(Java.Lang.Object? value) : base(value) { }

        public new Java.Lang.Object? Value { get => base.Value; set => base.Value = value; }

        public new void PostValue(Java.Lang.Object? value) => base.PostValue(value);
    }

    /// <summary>The saved state of a view model: values by key.</summary>
    [Register("androidx/lifecycle/SavedStateHandle", DoNotGenerateAcw = true)]
    public sealed class SavedStateHandle : Java.Lang.Object
    {
        readonly Dictionary<string, object?> values;

        public SavedStateHandle() { values = new(); }
        public SavedStateHandle(IDictionary<string, object?> initialState) { values = new(initialState); }

        public ICollection<string> Keys() => values.Keys.ToList();

        public object? Get(string key) => values.GetValueOrDefault(key);

        public void Set(string key, object? value) => values[key] = value;
    }
}
