// Stands in for the Realm .NET database (package "Realm", not served here): a small in-memory
// store, one per configuration path, shared by every Realm instance of the process.
using System.Collections.Concurrent;
using System.Reflection;

namespace Realms;

public class Realm
{
    private static readonly ConcurrentDictionary<string, Store> Stores = new();

    private readonly Store store;

    private Realm(Store store) => this.store = store;

    /// <summary>A new store starts empty at the configuration's schema version, so no migration runs.</summary>
    public static Realm GetInstance(RealmConfiguration config) =>
        new(Stores.GetOrAdd(config.DatabasePath, _ => new Store()));

    public IQueryable<T> All<T>() where T : RealmObject
    {
        lock (store) return store.Objects.OfType<T>().ToList().AsQueryable();
    }

    public T Find<T>(long? primaryKey) where T : RealmObject => (T)FindByKey(typeof(T), primaryKey);

    internal RealmObject FindByKey(Type type, object key)
    {
        var pk = RealmObject.PrimaryKeyOf(type);
        if (pk == null) throw new InvalidOperationException($"{type.Name} has no primary key");
        lock (store) return store.Objects.FirstOrDefault(o => o.GetType() == type && KeyEquals(pk.GetValue(o), key));
    }

    private static bool KeyEquals(object a, object b) =>
        a is IConvertible && b is IConvertible && a is not string && b is not string
            ? Convert.ToInt64(a) == Convert.ToInt64(b)
            : Equals(a, b);

    public void Write(Action action)
    {
        lock (store) action();
    }

    public T Write<T>(Func<T> function)
    {
        lock (store) return function();
    }

    /// <summary>
    /// Stores the object and the objects it holds. With a primary key already stored: update
    /// replaces the stored object, otherwise it fails.
    /// </summary>
    public T Add<T>(T obj, bool update = false) where T : RealmObject
    {
        lock (store)
        {
            if (obj.IsManaged) return obj;
            var pk = RealmObject.PrimaryKeyOf(obj.GetType());
            if (pk != null && FindByKey(obj.GetType(), pk.GetValue(obj)) is { } existing)
            {
                if (!update)
                    throw new InvalidOperationException($"{obj.GetType().Name}: primary key {pk.GetValue(obj)} is already stored");
                Remove(existing);
            }
            var children = obj.Manage(this);
            store.Objects.Add(obj);
            foreach (var child in children) Add(child, update);
            return obj;
        }
    }

    public void Remove(RealmObject obj)
    {
        lock (store)
        {
            if (store.Objects.Remove(obj)) obj.Unmanage();
        }
    }

    public void RemoveRange<T>(IQueryable<T> range) where T : RealmObject
    {
        lock (store)
            foreach (var obj in range.ToList()) Remove(obj);
    }

    public void RemoveAll<T>() where T : RealmObject
    {
        lock (store)
            foreach (var obj in store.Objects.OfType<T>().ToList()) Remove(obj);
    }

    private sealed class Store
    {
        public readonly List<RealmObject> Objects = new();
    }
}
