// Part of the Android host stand-in (no Android type of its own): where the app's resources come
// from. Each Android folder's project copies its Resources/** to the output under
// Resources/<AssemblyName>/ (layout, menu, values, raw, ...); every directory under
// AppContext.BaseDirectory/Resources that holds such folders is a resource root (a root holding
// them directly works too). Layouts and menus are found by file name across the roots; values
// (strings, colours, dimensions, booleans, integers) are merged from every root's values/*.xml.
// Ids are the designer's: the nested classes of _Microsoft.Android.Resource.Designer.Resource,
// read by reflection; an @+id the designer lacks gets a fresh id of its own.
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content.Res
{
    public static class ResourceTable
    {
        const string DesignerType = "_Microsoft.Android.Resource.Designer.Resource, _Microsoft.Android.Resource.Designer";
        static readonly object gate = new();
        static Dictionary<string, Dictionary<string, int>>? ids;
        static Dictionary<(string kind, string name), string>? values;
        static List<string>? roots;
        static int nextId = 0x7f3f0000;

        /// <summary>The resource roots (directories holding layout/, values/ ...).</summary>
        public static IReadOnlyList<string> Roots
        {
            get
            {
                lock (gate) {
                    if (roots != null) return roots;
                    var found = new List<string>();
                    var top = Path.Combine(AppContext.BaseDirectory, "Resources");
                    if (Directory.Exists(top)) {
                        if (IsRoot(top)) found.Add(top);
                        found.AddRange(Directory.GetDirectories(top).Where(IsRoot).OrderBy(d => d, StringComparer.Ordinal));
                    }
                    return roots = found;
                }
            }
        }

        static bool IsRoot(string dir) =>
            new[] { "layout", "values", "menu", "raw", "drawable" }.Any(k => Directory.Exists(Path.Combine(dir, k)));

        static Dictionary<string, int> IdsOf(string kind)
        {
            lock (gate) {
                ids ??= new();
                if (ids.TryGetValue(kind, out var map)) return map;
                map = new Dictionary<string, int>(StringComparer.Ordinal);
                var type = Type.GetType(DesignerType.Replace(", ", "+" + kind + ", "));
                foreach (var f in type?.GetFields(BindingFlags.Public | BindingFlags.Static) ?? Array.Empty<FieldInfo>())
                    if (f.FieldType == typeof(int))
                        map[f.Name] = (int)(f.IsLiteral ? f.GetRawConstantValue()! : f.GetValue(null)!);
                return ids[kind] = map;
            }
        }

        /// <summary>The designer id of a resource name ("Id", "tab_bar_textview"); a name the
        /// designer lacks gets a fresh id, the same one every time.</summary>
        public static int IdOf(string kind, string name)
        {
            var map = IdsOf(kind);
            lock (gate) {
                if (!map.TryGetValue(name, out var id)) map[name] = id = Interlocked.Increment(ref nextId);
                return id;
            }
        }

        /// <summary>The name of a designer id, or null.</summary>
        public static string? NameOf(string kind, int id)
        {
            var map = IdsOf(kind);
            lock (gate) return map.FirstOrDefault(p => p.Value == id).Key;
        }

        /// <summary>The file of a resource ("layout", "tab_bar") in the first root that has it.</summary>
        public static string? FileOf(string folder, string name)
        {
            foreach (var root in Roots) {
                var dir = Path.Combine(root, folder);
                if (!Directory.Exists(dir)) continue;
                var file = Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name);
                if (file != null) return file;
            }
            return null;
        }

        /// <summary>The XML of a layout or menu, by designer id.</summary>
        public static XElement Xml(string kind, int id)
        {
            var name = NameOf(kind, id) ?? throw new Resources.NotFoundException($"Resource ID #0x{id:x} ({kind})");
            var file = FileOf(kind.ToLowerInvariant(), name) ?? throw new Resources.NotFoundException($"{kind.ToLowerInvariant()}/{name}");
            return XDocument.Load(file).Root!;
        }

        /// <summary>A value resource ("String", id) from values/*.xml.</summary>
        public static string Value(string kind, int id)
        {
            var name = NameOf(kind, id) ?? throw new Resources.NotFoundException($"Resource ID #0x{id:x} ({kind})");
            return Value(kind, name) ?? throw new Resources.NotFoundException($"{kind.ToLowerInvariant()}/{name}");
        }

        /// <summary>A value resource by name (references such as @color/x are followed).</summary>
        public static string? Value(string kind, string name)
        {
            lock (gate) {
                if (values == null) {
                    values = new();
                    foreach (var root in Roots.Reverse()) {
                        var dir = Path.Combine(root, "values");
                        if (!Directory.Exists(dir)) continue;
                        foreach (var file in Directory.GetFiles(dir, "*.xml"))
                            foreach (var e in XDocument.Load(file).Root!.Elements()) {
                                var k = e.Name.LocalName == "item" ? (string?)e.Attribute("type") : e.Name.LocalName;
                                var n = (string?)e.Attribute("name");
                                if (k != null && n != null) values[(KindOf(k), n)] = e.Value;
                            }
                    }
                }
                if (!values.TryGetValue((kind, name), out var v)) return null;
                return Resolve(v) ?? v;
            }
        }

        static string KindOf(string element) => element switch
        {
            "string" => "String", "color" => "Color", "dimen" => "Dimension", "bool" => "Boolean",
            "integer" => "Integer", _ => element
        };

        /// <summary>Follows "@string/x" style references; null for a plain value.</summary>
        public static string? Resolve(string? value)
        {
            if (value == null || !value.StartsWith('@') || !value.Contains('/')) return null;
            var slash = value.IndexOf('/');
            var kind = KindOf(value.Substring(1, slash - 1).TrimStart('+'));
            return Value(kind, value[(slash + 1)..]);
        }
    }
}
