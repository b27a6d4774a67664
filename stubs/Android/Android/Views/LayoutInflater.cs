// Stand-in for Mono.Android's Android.Views.LayoutInflater and InflateException: builds views from
// the app's layout XML (found through ResourceTable). Element names: framework views by plain name
// (TextView, FrameLayout ...), bound Java classes by their Java name
// (androidx.recyclerview.widget.RecyclerView), the app's own views by their C# type name; each is
// made through its (Context, IAttributeSet) constructor, which reads the element's attributes.
// <include layout="@layout/x"> and <merge> work as on Android.
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    [Register("android/view/LayoutInflater", DoNotGenerateAcw = true)]
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly Dictionary<string, Type> types = new(StringComparer.Ordinal);

        protected LayoutInflater(Context context) { Context = context; }

        public Context Context { get; }

        /// <summary>
        /// Each call makes a new inflater; Android's from returns the context's cached inflater
        /// service.
        /// </summary>
        public static LayoutInflater From(Context? context) =>
            new LayoutInflater(context ?? throw new ArgumentNullException(nameof(context)));

        public View Inflate(int resource, ViewGroup? root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup? root, bool attachToRoot)
        {
            var xml = ResourceTable.Xml("Layout", resource);
            if (xml.Name.LocalName == "merge") {
                if (root == null || !attachToRoot) throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                InflateChildren(xml, root);
                return root;
            }
            var view = CreateView(xml);
            InflateChildren(xml, view as ViewGroup);
            var lp = LayoutParamsOf(xml);
            if (root != null && attachToRoot) {
                root.AddView(view, lp);
                return root;
            }
            // With no root the view still gets the element's layout params here; Android leaves
            // them unset in that case.
            view.LayoutParameters = root?.GenerateLayoutParams(lp) ?? lp;
            return view;
        }

        void InflateChildren(XElement parentXml, ViewGroup? parent)
        {
            if (parent == null) return;
            foreach (var e in parentXml.Elements()) {
                switch (e.Name.LocalName) {
                    // Both are skipped here; on Android requestFocus gives focus to the enclosing
                    // view and tag sets a keyed tag on it.
                    case "requestFocus":
                    case "tag":
                        continue;
                    case "include":
                        var layout = (string?)e.Attribute("layout") ?? throw new InflateException("<include /> without a layout");
                        int before = parent.ChildCount;
                        Inflate(XmlAttributeSet.ResourceId(layout), parent, true);
                        // Only the include's android:id carries over; Android also applies its
                        // layout_ size attributes and visibility to the included view.
                        var overrideId = (string?)e.Attribute(XName.Get("id", XmlAttributeSet.AndroidNamespace));
                        if (overrideId != null && parent.ChildCount == before + 1)
                            parent.GetChildAt(before)!.Id = XmlAttributeSet.ResourceId(overrideId);
                        continue;
                }
                var child = CreateView(e);
                InflateChildren(e, child as ViewGroup);
                parent.AddView(child, parent.GenerateLayoutParams(LayoutParamsOf(e)));
            }
        }

        View CreateView(XElement e)
        {
            var name = e.Name.LocalName == "view" ? (string?)e.Attribute("class") ?? "View" : e.Name.LocalName;
            var type = ViewType(name) ?? throw new InflateException($"Binary XML file: Error inflating class {name}");
            var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) })
                ?? throw new InflateException($"{type.FullName} has no (Context, IAttributeSet) constructor");
            try {
                var attrs = new XmlAttributeSet(e);
                var view = (View)ctor.Invoke(new object[] { Context, attrs });
                // A bound Java view's constructor goes to its Java side, which reads the attributes there.
                if (view.LayoutAttributes == null) {
                    view.Context ??= Context;
                    view.ApplyAttributes(attrs);
                }
                return view;
            } catch (TargetInvocationException ex) when (ex.InnerException != null) {
                throw new InflateException($"Binary XML file: Error inflating class {name}", ex.InnerException);
            }
        }

        /// <summary>A view of a class named as in a layout, with no attributes (a menu item's action view).</summary>
        internal static View CreateView(Context context, string className) =>
            new LayoutInflater(context).CreateView(new XElement(className));

        static ViewGroup.LayoutParams LayoutParamsOf(XElement e)
        {
            int Size(string attr)
            {
                var v = (string?)e.Attribute(XName.Get(attr, XmlAttributeSet.AndroidNamespace));
                v = ResourceTable.Resolve(v) ?? v;
                // A size keeps only its leading number, so 16dp gives 16 with no density scaling;
                // Android converts units to pixels.
                return v switch
                {
                    null or "wrap_content" => ViewGroup.LayoutParams.WrapContent,
                    "match_parent" or "fill_parent" => ViewGroup.LayoutParams.MatchParent,
                    _ => (int)double.Parse(new string(v.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray()),
                        System.Globalization.CultureInfo.InvariantCulture)
                };
            }
            return new ViewGroup.MarginLayoutParams(Size("layout_width"), Size("layout_height"));
        }

        /// <summary>The view class of an element name, or null.</summary>
        static Type? ViewType(string name)
        {
            lock (types) {
                if (types.TryGetValue(name, out var known)) return known;
                var assemblies = AppDomain.CurrentDomain.GetAssemblies();
                IEnumerable<Type> all = assemblies.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException ex) { return ex.Types.OfType<Type>(); } })
                    .Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract);
                var javaNames = name.Contains('.')
                    ? new[] { name.Replace('.', '/') }
                    : new[] { "android/widget/" + name, "android/view/" + name, "android/webkit/" + name };
                var type = all.FirstOrDefault(t => t.FullName == name)
                    ?? all.FirstOrDefault(t => javaNames.Contains(t.GetCustomAttribute<RegisterAttribute>(false)?.Name))
                    ?? all.FirstOrDefault(t => string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase));
                if (type != null) types[name] = type;
                return type;
            }
        }
    }

    [Register("android/view/InflateException", DoNotGenerateAcw = true)]
    public class InflateException : Java.Lang.Exception
    {
        public InflateException(string message) : base(message) { }
        /// <summary>
        /// The inner exception only adds to the message; Android's two-argument constructor keeps
        /// it as the cause.
        /// </summary>
        public InflateException(string message, System.Exception inner) : base(message + ": " + inner.Message) { }
    }
}
