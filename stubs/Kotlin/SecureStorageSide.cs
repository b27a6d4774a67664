// Stand-in for the Kotlin module's SecureStorageImpl (com/syravex/dakshaandroid/services/
// SecureStorageImpl): a key/value store per store name, kept in memory for the process (the
// device's encrypted preferences would keep it across runs).
using Java.Interop;

namespace KotlinModule
{
    public static class SecureStorageSide
    {
        public const string ClassName = "com/syravex/dakshaandroid/services/SecureStorageImpl";

        static readonly Dictionary<string, Store> stores = new();

        /// <summary>The Java object behind a SecureStorageImpl: one named store.</summary>
        public sealed class Store
        {
            readonly Dictionary<string, string> values = new();

            public string? Get(string key) { lock (values) return values.GetValueOrDefault(key); }
            public void Set(string key, string value) { lock (values) values[key] = value; }
            public bool Remove(string key) { lock (values) return values.Remove(key); }
            public void RemoveAll() { lock (values) values.Clear(); }
        }

        internal static void Register() => JavaSide.Register(ClassName, Handle);

        /// <summary>The store of that name (made on first use).</summary>
        public static Store Open(string name)
        {
            lock (stores) {
                if (!stores.TryGetValue(name, out var store))
                    stores[name] = store = new Store();
                return store;
            }
        }

        static object? Handle(JavaCall call)
        {
            if (call.Target is not Store store) return null;
            var key = call.Arguments.Length > 0 ? (string?)call.Arguments[0] ?? string.Empty : string.Empty;
            switch (call.Name) {
            case "get": return store.Get(key);
            case "set": store.Set(key, (string?)call.Arguments[1] ?? string.Empty); return null;
            case "remove": return store.Remove(key);
            case "removeAll": store.RemoveAll(); return null;
            default: return null;
            }
        }
    }
}
