// Stands in for the Realm .NET database (package "Realm", not served here): the base class of
// stored objects. Plain properties keep their values on the object; the woven style
// (IsManaged ? GetValue(...) : field) reads and writes the values taken over when the object was added.
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace Realms;

public class RealmObject : INotifyPropertyChanged
{
    private Dictionary<string, object> values;
    internal Realm ManagingRealm { get; private set; }

    public event PropertyChangedEventHandler PropertyChanged;

    public bool IsManaged => ManagingRealm != null;

    protected object GetValue(string propertyName)
    {
        lock (values) return values.TryGetValue(propertyName, out var v) ? v : null;
    }

    protected void SetValue(string propertyName, object value)
    {
        lock (values) values[propertyName] = value;
        RaisePropertyChanged(propertyName);
    }

    /// <summary>Sets a primary key value; fails when another stored object of the type holds it.</summary>
    protected void SetValueUnique(string propertyName, object value)
    {
        var other = ManagingRealm.FindByKey(GetType(), value);
        if (other != null && !ReferenceEquals(other, this))
            throw new InvalidOperationException($"{GetType().Name}: primary key {value} is already stored");
        SetValue(propertyName, value);
    }

    protected IList<T> GetListValue<T>(string propertyName)
    {
        if (!IsManaged) return new List<T>();
        lock (values)
        {
            if (!values.TryGetValue(propertyName, out var list) || list == null)
                values[propertyName] = list = new List<T>();
            return (IList<T>)list;
        }
    }

    protected void RaisePropertyChanged(string propertyName) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    internal static IEnumerable<PropertyInfo> StoredProperties(Type type) =>
        type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(p => p.DeclaringType != typeof(RealmObject) && p.CanRead && p.GetIndexParameters().Length == 0
                        && p.GetCustomAttribute<IgnoredAttribute>() == null);

    internal static PropertyInfo PrimaryKeyOf(Type type) =>
        StoredProperties(type).FirstOrDefault(p => p.GetCustomAttribute<PrimaryKeyAttribute>() != null);

    /// <summary>Takes over the values the unmanaged object holds, then belongs to the realm.</summary>
    internal IEnumerable<RealmObject> Manage(Realm realm)
    {
        var taken = new Dictionary<string, object>();
        var children = new List<RealmObject>();
        foreach (var p in StoredProperties(GetType()))
        {
            var v = p.GetValue(this);
            taken[p.Name] = v;
            if (v is RealmObject one) children.Add(one);
            else if (v is IEnumerable list and not string) children.AddRange(list.OfType<RealmObject>());
        }
        values = taken;
        ManagingRealm = realm;
        return children;
    }

    internal void Unmanage() => ManagingRealm = null;
}
