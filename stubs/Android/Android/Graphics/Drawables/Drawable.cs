// Stand-in for Mono.Android's Android.Graphics.Drawables.Drawable and GradientDrawable, and
// Android.Graphics.Typeface and PorterDuff: a drawable knows the resource it came from, its
// alpha and (a shape) its stroke; nothing is drawn.
using Android.Content.Res;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
    [Register("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
    public abstract partial class Drawable : Java.Lang.Object
    {
        /// <summary>The drawable resource it was loaded from (0 when made in code).</summary>
        public int ResourceId { get; internal set; }
        public int Alpha { get; private set; } = 255;

        public virtual void SetAlpha(int alpha) => Alpha = alpha;

        /// <summary>Each view loads its own drawable here, so there is no shared state to copy.</summary>
        public virtual Drawable Mutate() => this;

        /// <summary>Loads a drawable resource: a &lt;shape&gt; becomes a GradientDrawable.</summary>
        internal static Drawable? FromResource(int id)
        {
            if (id == 0) return null;
            var name = ResourceTable.NameOf("Drawable", id) ?? throw new Resources.NotFoundException($"Resource ID #0x{id:x}");
            var file = ResourceTable.FileOf("drawable", name);
            var root = file != null && file.EndsWith(".xml") ? System.Xml.Linq.XDocument.Load(file).Root!.Name.LocalName : null;
            Drawable d = root == "shape" ? new GradientDrawable() : new ResourceDrawable();
            d.ResourceId = id;
            return d;
        }

        sealed class ResourceDrawable : Drawable { }
    }

    [Register("android/graphics/drawable/GradientDrawable", DoNotGenerateAcw = true)]
    public partial class GradientDrawable : Drawable
    {
        public int StrokeWidth { get; private set; }
        public Color StrokeColor { get; private set; }

        public void SetStroke(int width, Color color) { StrokeWidth = width; StrokeColor = color; }
    }
}

namespace Android.Graphics
{
    /// <summary>A font face; the app's integrators hand them out, the stand-in only keeps them.</summary>
    [Register("android/graphics/Typeface", DoNotGenerateAcw = true)]
    public partial class Typeface : Java.Lang.Object
    {
    }

    [Register("android/graphics/PorterDuff", DoNotGenerateAcw = true)]
    public class PorterDuff : Java.Lang.Object
    {
        [Register("android/graphics/PorterDuff$Mode", DoNotGenerateAcw = true)]
        public sealed class Mode : Java.Lang.Object
        {
            Mode(string name) { Name = name; }
            public string Name { get; }
            public static Mode SrcAtop { get; } = new("SRC_ATOP");
            public override string ToString() => Name;
        }
    }
}
