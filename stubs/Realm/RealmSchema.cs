// Stands in for the Realm .NET database's schema registry and logging namespace (package "Realm").
namespace Realms.Schema
{
    public class RealmSchema
    {
        private static readonly HashSet<Type> DefaultTypes = new();

        /// <summary>Adds the types a module stores to the default schema.</summary>
        public static void AddDefaultTypes(IEnumerable<Type> types)
        {
            lock (DefaultTypes)
                foreach (var type in types) DefaultTypes.Add(type);
        }
    }
}

namespace Realms.Logging
{
    /// <summary>The namespace 026 imports; the stand-in writes no log.</summary>
    public enum LogLevel { All, Trace, Debug, Info, Warn, Error, Fatal, Off }
}
