// Stand-in for the Kotlin module's PendoWrapperKt (com/syravex/dakshaandroid/wrappers/
// PendoWrapperKt), the analytics SDK wrapper: accepts setup, startSession and track and records
// each call (readable by tests) instead of sending it.
using System.Collections;
using Java.Interop;

namespace KotlinModule
{
    /// <summary>One call: the method ("setup", "startSession", "track"), its string arguments
    /// (app key; visitor and account id; event name) and its maps (values as text).</summary>
    public sealed record PendoRecord(string Method, IReadOnlyList<string?> Strings, IReadOnlyList<IReadOnlyDictionary<string, string?>> Maps);

    public static class PendoSide
    {
        public const string ClassName = "com/syravex/dakshaandroid/wrappers/PendoWrapperKt";

        static readonly List<PendoRecord> records = new();

        /// <summary>Every call so far, in order.</summary>
        public static IReadOnlyList<PendoRecord> Records { get { lock (records) return records.ToList(); } }

        public static void Clear() { lock (records) records.Clear(); }

        internal static void Register() => JavaSide.Register(ClassName, Handle);

        static object? Handle(JavaCall call)
        {
            var types = JavaSide.ParameterTypes(call.Signature);
            var strings = call.Arguments.Where((a, i) => types[i] == "Ljava/lang/String;").Select(a => (string?)a).ToList();
            var maps = call.Arguments.Where((a, i) => types[i] == "Ljava/util/Map;")
                .Select(a => a is IDictionary d ? ToText(d) : new Dictionary<string, string?>()).ToList();
            lock (records) records.Add(new PendoRecord(call.Name, strings, maps));
            return null;
        }

        static IReadOnlyDictionary<string, string?> ToText(IDictionary map)
        {
            var result = new Dictionary<string, string?>();
            foreach (DictionaryEntry e in map)
                result[e.Key.ToString()!] = e.Value?.ToString();
            return result;
        }
    }
}
