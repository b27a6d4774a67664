// Stand-in for Mono.Android's Android.Content.ISharedPreferences / ISharedPreferencesEditor and
// FileCreationMode, ISharedPreferencesOnSharedPreferenceChangeListener: key/value files kept per
// name in memory for the life of the process; a commit tells the registered listeners of each key
// it changed.
using Android.Runtime;

namespace Android.Content
{
    [Flags]
    public enum FileCreationMode { Private = 0, WorldReadable = 1, WorldWriteable = 2, Append = 32768, MultiProcess = 4 }

    [Register("android/content/SharedPreferences", "", "Android.Content.ISharedPreferencesInvoker")]
    public interface ISharedPreferences : IJavaObject
    {
        IDictionary<string, object?> All { get; }
        bool Contains(string? key);
        ISharedPreferencesEditor? Edit();
        bool GetBoolean(string? key, bool defValue);
        int GetInt(string? key, int defValue);
        long GetLong(string? key, long defValue);
        string? GetString(string? key, string? defValue);
        ICollection<string>? GetStringSet(string? key, ICollection<string>? defValues);
        void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener? listener);
        void UnregisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener? listener);
    }

    [Register("android/content/SharedPreferences$OnSharedPreferenceChangeListener", "", "Android.Content.ISharedPreferencesOnSharedPreferenceChangeListenerInvoker")]
    public interface ISharedPreferencesOnSharedPreferenceChangeListener : IJavaObject
    {
        void OnSharedPreferenceChanged(ISharedPreferences? sharedPreferences, string? key);
    }

    [Register("android/content/SharedPreferences$Editor", "", "Android.Content.ISharedPreferencesEditorInvoker")]
    public interface ISharedPreferencesEditor : IJavaObject
    {
        void Apply();
        ISharedPreferencesEditor? Clear();
        bool Commit();
        ISharedPreferencesEditor? PutBoolean(string? key, bool value);
        ISharedPreferencesEditor? PutInt(string? key, int value);
        ISharedPreferencesEditor? PutLong(string? key, long value);
        ISharedPreferencesEditor? PutString(string? key, string? value);
        ISharedPreferencesEditor? PutStringSet(string? key, ICollection<string>? values);
        ISharedPreferencesEditor? Remove(string? key);
    }

    /// <summary>One preferences file: the values and a lock; edits are applied on Commit/Apply.</summary>
    sealed class SharedPreferencesFile : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferencesFile> files = new();
        readonly Dictionary<string, object?> values = new();
        readonly List<ISharedPreferencesOnSharedPreferenceChangeListener> listeners = new();

        public void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener? listener)
        {
            // Listeners are held strongly until unregistered, while Android keeps them weakly, so
            // a listener nothing else references may stop being called there.
            lock (listeners) if (listener != null && !listeners.Contains(listener)) listeners.Add(listener);
        }

        public void UnregisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener? listener)
        {
            lock (listeners) if (listener != null) listeners.Remove(listener);
        }

        internal static SharedPreferencesFile Open(string name)
        {
            lock (files) {
                if (!files.TryGetValue(name, out var file))
                    files[name] = file = new SharedPreferencesFile();
                return file;
            }
        }

        internal static bool Delete(string name)
        {
            lock (files) return files.Remove(name);
        }

        /// <summary>
        /// A value of another type gives the default here, while Android throws ClassCastException;
        /// for example, GetLong on a key written with PutInt returns defValue.
        /// </summary>
        T Get<T>(string? key, T defValue)
        {
            lock (values) return key != null && values.TryGetValue(key, out var v) && v is T t ? t : defValue;
        }

        public IDictionary<string, object?> All { get { lock (values) return new Dictionary<string, object?>(values); } }
        public bool Contains(string? key) { lock (values) return key != null && values.ContainsKey(key); }
        public ISharedPreferencesEditor Edit() => new Editor(this);
        public bool GetBoolean(string? key, bool defValue) => Get(key, defValue);
        public int GetInt(string? key, int defValue) => Get(key, defValue);
        public long GetLong(string? key, long defValue) => Get(key, defValue);
        public string? GetString(string? key, string? defValue) => Get(key, defValue);
        public ICollection<string>? GetStringSet(string? key, ICollection<string>? defValues)
        {
            var set = Get<ICollection<string>?>(key, null);
            return set != null ? new HashSet<string>(set) : defValues;
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferencesFile file;
            readonly List<Action<Dictionary<string, object?>>> edits = new();
            bool clear;

            public Editor(SharedPreferencesFile file) { this.file = file; }

            ISharedPreferencesEditor Put(string? key, object? value)
            {
                if (key != null) edits.Add(v => { if (value == null) v.Remove(key); else v[key] = value; });
                return this;
            }

            public void Apply() => Commit();

            public bool Commit()
            {
                List<string> changed;
                lock (file.values) {
                    var before = new Dictionary<string, object?>(file.values);
                    if (clear) file.values.Clear();
                    foreach (var edit in edits) edit(file.values);
                    // Equals compares stored HashSet objects by reference, so putting an equal
                    // string set again still reports its key as changed, while Android compares
                    // set contents.
                    changed = before.Keys.Union(file.values.Keys)
                        .Where(k => before.TryGetValue(k, out var b) != file.values.TryGetValue(k, out var a) || !Equals(a, b)).ToList();
                }
                clear = false;
                edits.Clear();
                List<ISharedPreferencesOnSharedPreferenceChangeListener> told;
                lock (file.listeners) told = file.listeners.ToList();
                // Listeners run on the committing thread, for Apply too, after the lock is
                // released, while Android delivers them on its main thread.
                foreach (var key in changed)
                    foreach (var l in told) l.OnSharedPreferenceChanged(file, key);
                // Nothing is written to disk, so this is always true, while Android returns false
                // when the write fails.
                return true;
            }

            public ISharedPreferencesEditor Clear() { clear = true; return this; }
            public ISharedPreferencesEditor PutBoolean(string? key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string? key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string? key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string? key, string? value) => Put(key, value);
            public ISharedPreferencesEditor PutStringSet(string? key, ICollection<string>? values) =>
                Put(key, values == null ? null : new HashSet<string>(values));
            public ISharedPreferencesEditor Remove(string? key) => Put(key, null);
        }
    }
}
