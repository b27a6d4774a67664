// Stands in for the Realm .NET database's schema registry and logging namespace (package "Realm").
namespace Realms.Schema
{
    public class RealmSchema
    {
        /// <summary>Adds the types a module stores to the default schema: the in-memory store keeps
        /// any RealmObject, so it needs no schema.</summary>
        public static void AddDefaultTypes(IEnumerable<Type> types) { }
    }
}

namespace Realms.Logging
{
    /// <summary>The namespace 026 imports; the stand-in writes no log.</summary>
    public enum LogLevel { All, Trace, Debug, Info, Warn, Error, Fatal, Off }
}
