// Stand-in for Mono.Android's Android.OS.Bundle: saved state handed to lifecycle callbacks, and a
// string-keyed map of values (Put*/Get*, KeySet).
using Android.Runtime;

namespace Android.OS
{
    [Register("android/os/Bundle", DoNotGenerateAcw = true)]
    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object?> values;

        public Bundle() { values = new(); }
        public Bundle(int capacity) { values = new(capacity); }

        public int Size() => values.Count;
        public bool ContainsKey(string? key) => key != null && values.ContainsKey(key);
        /// <summary>
        /// A copied list here, where Android returns a live view of the keys.
        /// </summary>
        public ICollection<string> KeySet() => values.Keys.ToList();
        public void Remove(string? key) { if (key != null) values.Remove(key); }

        /// <summary>
        /// Null keys are ignored here, while Android's bundle stores a value under a null key.
        /// </summary>
        public void PutString(string? key, string? value) { if (key != null) values[key] = value; }
        public string? GetString(string? key) => key != null && values.TryGetValue(key, out var v) ? v as string : null;
        public void PutInt(string? key, int value) { if (key != null) values[key] = value; }
        public int GetInt(string? key) => key != null && values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public void PutLong(string? key, long value) { if (key != null) values[key] = value; }
        public long GetLong(string? key, long defaultValue) => key != null && values.TryGetValue(key, out var v) && v is long l ? l : defaultValue;
    }
}
