// Stand-in for Mono.Android's resource reading the legacy UI calls: Resources.GetBoolean /
// GetInteger (values/*.xml) and OpenRawResource (the raw/ file), Context.GetString / GetDrawable /
// Theme, Activity.SetTheme, ResourcesCompat.GetDrawable, and Theme.ObtainStyledAttributes with
// TypedArray: a styleable's attributes are read from the view's layout element (app:<attr>), the
// attribute names coming from the designer's Styleable fields (<Styleable>_<attr> = index).
using System.Globalization;
using System.Reflection;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Content.Res
{
    public partial class Resources
    {
        public bool GetBoolean(int id) => ResourceTable.Value("Boolean", id).Trim() == "true";

        public int GetInteger(int id) => int.Parse(ResourceTable.Value("Integer", id).Trim(), CultureInfo.InvariantCulture);

        public Stream OpenRawResource(int id)
        {
            var name = ResourceTable.NameOf("Raw", id) ?? throw new NotFoundException($"Resource ID #0x{id:x} (Raw)");
            var file = ResourceTable.FileOf("raw", name) ?? throw new NotFoundException("raw/" + name);
            return File.OpenRead(file);
        }

        public sealed partial class Theme
        {
            /// <summary>
            /// defStyleAttr, defStyleRes and the theme are ignored here, while Android also takes
            /// defaults from styles and the theme.
            /// </summary>
            public TypedArray ObtainStyledAttributes(IAttributeSet? set, int[] attrs, int defStyleAttr, int defStyleRes) =>
                new(set as XmlAttributeSet, AttributeNames(attrs));

            /// <summary>The names of a styleable's attributes, by index.</summary>
            static string?[] AttributeNames(int[] attrs)
            {
                var styleable = Type.GetType("_Microsoft.Android.Resource.Designer.Resource+Styleable, _Microsoft.Android.Resource.Designer");
                var names = new string?[attrs.Length];
                var fields = styleable?.GetFields(BindingFlags.Public | BindingFlags.Static) ?? Array.Empty<FieldInfo>();
                // The array must be the designer's own field object: a copy finds no names, so
                // every read gives its default, while Android goes by the attribute ids inside it.
                var owner = fields.FirstOrDefault(f => f.FieldType == typeof(int[]) && ReferenceEquals(f.GetValue(null), attrs))?.Name;
                if (owner == null) return names;
                foreach (var f in fields.Where(f => f.FieldType == typeof(int) && f.Name.StartsWith(owner + "_")))
                    if (f.GetRawConstantValue() is int index && index >= 0 && index < names.Length) names[index] = f.Name[(owner.Length + 1)..];
                return names;
            }
        }
    }

    [Android.Runtime.Register("android/content/res/TypedArray", DoNotGenerateAcw = true)]
    public sealed class TypedArray : Java.Lang.Object
    {
        readonly XmlAttributeSet? set;
        readonly string?[] names;

        internal TypedArray(XmlAttributeSet? set, string?[] names) { this.set = set; this.names = names; }

        /// <summary>A dimension attribute in pixels ("12dp" at the screen's density), or the default.</summary>
        public float GetDimension(int index, float defValue)
        {
            var raw = index < names.Length && names[index] is { } n ? set?.GetAttributeValue(XmlAttributeSet.AppNamespace, n) : null;
            if (raw == null) return defValue;
            raw = ResourceTable.Resolve(raw) ?? raw;
            var number = new string(raw.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            if (!float.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out var v)) return defValue;
            // Unlike Android, sp scales by Density rather than the font scale, and pt, in or mm
            // count as plain pixels.
            return raw.EndsWith("dp") || raw.EndsWith("dip") || raw.EndsWith("sp") ? v * Resources.App.DisplayMetrics.Density : v;
        }
    }
}

namespace Android.Content
{
    public abstract partial class Context
    {
        Res.Resources.Theme? theme;

        public virtual Res.Resources.Theme? Theme => theme ??= new Res.Resources.Theme();

        public string GetString(int resId) => Resources.GetString(resId);

        public Drawable? GetDrawable(int id) => AndroidX.Core.Content.ContextCompat.GetDrawable(this, id);
    }
}

namespace Android.App
{
    public partial class Activity
    {
        /// <summary>The style resource the activity's views are themed with.</summary>
        public int ThemeResId { get; private set; }

        /// <summary>
        /// Only records the id; unlike Android, the theme is not applied.
        /// </summary>
        public virtual void SetTheme(int resid) => ThemeResId = resid;
    }
}

namespace AndroidX.Core.Content.Resources
{
    public static partial class ResourcesCompat
    {
        public static Drawable? GetDrawable(Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme? theme) =>
            Drawable.FromResource(id);
    }
}
