// Stand-in for Mono.Android's Android.Runtime.JavaList<T> / JavaDictionary<K,V>: Java lists and maps
// crossing JNI. A managed collection passed to Java is copied (the Java side sees the copy); one
// coming back is read into a new managed collection.
using System.Collections;
using Java.Interop;

namespace Android.Runtime
{
    public class JavaList<T> : Java.Lang.Object, IList<T>
    {
        readonly List<T> items;

        public JavaList() { items = new List<T>(); }
        public JavaList(IEnumerable<T> items) { this.items = new List<T>(items); }

        /// <summary>A handle to a Java copy of <paramref name="items"/> (null gives a zero handle).</summary>
        public static IntPtr ToLocalJniHandle(IList<T>? items)
            => items == null ? IntPtr.Zero : JniHandles.NewLocal(new List<object?>(items.Cast<object?>()));

        /// <summary>The Java list behind a handle, read into a managed list.</summary>
        public static IList<T>? FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var source = JniHandles.GetJavaSide(handle);
            if (transfer == JniHandleOwnership.TransferLocalRef) JniHandles.DeleteLocal(handle);
            if (source is not IEnumerable e) return null;
            return new JavaList<T>(e.Cast<object?>().Select(JniHandles.As<T>));
        }

        public T this[int index] { get => items[index]; set => items[index] = value; }
        public int Count => items.Count;
        public bool IsReadOnly => false;
        public void Add(T item) => items.Add(item);
        public void Clear() => items.Clear();
        public bool Contains(T item) => items.Contains(item);
        public void CopyTo(T[] array, int arrayIndex) => items.CopyTo(array, arrayIndex);
        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
        public int IndexOf(T item) => items.IndexOf(item);
        public void Insert(int index, T item) => items.Insert(index, item);
        public bool Remove(T item) => items.Remove(item);
        public void RemoveAt(int index) => items.RemoveAt(index);
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class JavaDictionary<K, V> : Java.Lang.Object, IDictionary<K, V> where K : notnull
    {
        readonly Dictionary<K, V> map;

        public JavaDictionary() { map = new Dictionary<K, V>(); }
        public JavaDictionary(IDictionary<K, V> source) { map = new Dictionary<K, V>(source); }

        /// <summary>A handle to a Java copy of <paramref name="dictionary"/> (null gives a zero handle).</summary>
        public static IntPtr ToLocalJniHandle(IDictionary<K, V>? dictionary)
            => dictionary == null ? IntPtr.Zero
                : JniHandles.NewLocal(dictionary.ToDictionary(p => (object)p.Key!, p => (object?)p.Value));

        /// <summary>The Java map behind a handle, read into a managed dictionary.</summary>
        public static IDictionary<K, V>? FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var source = JniHandles.GetJavaSide(handle);
            if (transfer == JniHandleOwnership.TransferLocalRef) JniHandles.DeleteLocal(handle);
            if (source is not IDictionary d) return null;
            var result = new JavaDictionary<K, V>();
            foreach (DictionaryEntry p in d)
                result.Add(JniHandles.As<K>(p.Key), JniHandles.As<V>(p.Value));
            return result;
        }

        public V this[K key] { get => map[key]; set => map[key] = value; }
        public ICollection<K> Keys => map.Keys;
        public ICollection<V> Values => map.Values;
        public int Count => map.Count;
        public bool IsReadOnly => false;
        public void Add(K key, V value) => map.Add(key, value);
        public void Add(KeyValuePair<K, V> item) => map.Add(item.Key, item.Value);
        public void Clear() => map.Clear();
        public bool Contains(KeyValuePair<K, V> item) => ((ICollection<KeyValuePair<K, V>>)map).Contains(item);
        public bool ContainsKey(K key) => map.ContainsKey(key);
        public void CopyTo(KeyValuePair<K, V>[] array, int arrayIndex) => ((ICollection<KeyValuePair<K, V>>)map).CopyTo(array, arrayIndex);
        public IEnumerator<KeyValuePair<K, V>> GetEnumerator() => map.GetEnumerator();
        public bool Remove(K key) => map.Remove(key);
        public bool Remove(KeyValuePair<K, V> item) => ((ICollection<KeyValuePair<K, V>>)map).Remove(item);
        public bool TryGetValue(K key, out V value) => map.TryGetValue(key, out value!);
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
