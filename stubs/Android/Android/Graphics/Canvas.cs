// Stand-in for Mono.Android's Android.Graphics.Canvas and Paint, and the drawing members of
// Drawable (Bounds, IntrinsicHeight, Draw): nothing is drawn (the host makes no canvas); a paint
// measures text with a fixed advance per character and a line height from its text size (no font
// metrics here).
using Android.Runtime;

namespace Android.Graphics
{
    [Register("android/graphics/Canvas", DoNotGenerateAcw = true)]
    public class Canvas : Java.Lang.Object
    {
    }

    [Register("android/graphics/Paint", DoNotGenerateAcw = true)]
    public class Paint : Java.Lang.Object
    {
        public float TextSize { get; set; } = 12f;

        /// <summary>The box of text[start..end): half the text size per character, the text size high.</summary>
        public void GetTextBounds(string text, int start, int end, Rect bounds) =>
            bounds.Set(0, -(int)System.Math.Ceiling(TextSize), (int)System.Math.Ceiling((end - start) * TextSize / 2), 0);
    }
}

namespace Android.Graphics.Drawables
{
    public abstract partial class Drawable
    {
        public Rect Bounds { get; set; } = new();

        /// <summary>Shapes and images have no size of their own here.</summary>
        public virtual int IntrinsicHeight => -1;

        public virtual void Draw(Canvas canvas) { }
    }
}
