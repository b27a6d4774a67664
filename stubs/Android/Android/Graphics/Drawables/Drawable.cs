// Stand-in for Mono.Android's Android.Graphics.Drawables (Drawable, ColorDrawable, GradientDrawable,
// ShapeType) and Android.Graphics.Typeface / TypefaceStyle: drawables keep what they are told
// (colour, shape, corner radii); a view's background resource becomes one (a <shape> drawable XML
// a GradientDrawable with its <solid> colour, a colour a ColorDrawable, anything else a plain
// Drawable). Fonts are named typefaces.
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Graphics.Drawables
{
    [Register("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
    public class Drawable : Java.Lang.Object
    {
        public Drawable() { }
        protected Drawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The drawable of a resource id ("@drawable/x" or "@color/x"); null for 0.</summary>
        public static Drawable? FromResource(int resId)
        {
            if (resId == 0) return null;
            if (ResourceTable.NameOf("Color", resId) is { } colour && ResourceTable.Value("Color", colour) is { } value)
                return new ColorDrawable(new Color(Resources.ParseColor(value)));
            var name = ResourceTable.NameOf("Drawable", resId);
            var file = name == null ? null : ResourceTable.FileOf("drawable", name);
            if (file == null || !file.EndsWith(".xml")) return new Drawable();
            var root = System.Xml.Linq.XDocument.Load(file).Root!;
            if (root.Name.LocalName != "shape") return new Drawable();
            var shape = new GradientDrawable();
            if ((string?)root.Attribute(System.Xml.Linq.XName.Get("shape", XmlAttributeSet.AndroidNamespace)) == "oval") shape.SetShape(ShapeType.Oval);
            var solid = root.Elements().FirstOrDefault(e => e.Name.LocalName == "solid");
            var c = (string?)solid?.Attribute(System.Xml.Linq.XName.Get("color", XmlAttributeSet.AndroidNamespace));
            if (c != null) shape.SetColor(Resources.ParseColor(ResourceTable.Resolve(c) ?? c));
            return shape;
        }
    }

    [Register("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public enum ShapeType { Rectangle = 0, Oval = 1, Line = 2, Ring = 3 }

    [Register("android/graphics/drawable/GradientDrawable", DoNotGenerateAcw = true)]
    public class GradientDrawable : Drawable
    {
        public ShapeType Shape { get; private set; }
        /// <summary>The fill colour (ARGB).</summary>
        public int Color { get; private set; }
        public float[]? CornerRadii { get; private set; }

        public void SetShape(ShapeType shape) => Shape = shape;
        public void SetColor(int argb) => Color = argb;
        public void SetCornerRadii(float[]? radii) => CornerRadii = radii;
    }
}

namespace Android.Graphics
{
    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

    [Register("android/graphics/Typeface", DoNotGenerateAcw = true)]
    public class Typeface : Java.Lang.Object
    {
        public Typeface(string? familyName, TypefaceStyle style) { FamilyName = familyName; Style = style; }
        public string? FamilyName { get; }
        public TypefaceStyle Style { get; }
        public static Typeface Create(string? familyName, TypefaceStyle style) => new(familyName, style);
    }
}
