// Stand-in for Mono.Android's GradientDrawable (continued) and ShapeType, Typeface (continued) and
// TypefaceStyle: a shape keeps its kind, fill colour and corner radii; a typeface its family and style.
using Android.Runtime;

namespace Android.Graphics.Drawables
{
    public enum ShapeType { Rectangle = 0, Oval = 1, Line = 2, Ring = 3 }

    public partial class GradientDrawable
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

    public partial class Typeface
    {
        public Typeface() { }
        Typeface(string? familyName, TypefaceStyle style) { FamilyName = familyName; Style = style; }

        public string? FamilyName { get; }
        public TypefaceStyle Style { get; }

        public static Typeface Create(string? familyName, TypefaceStyle style) => new(familyName, style);
    }
}
