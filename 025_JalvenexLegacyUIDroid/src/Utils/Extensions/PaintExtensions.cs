/*
 * Measures text with a Paint through GetTextBounds, which returns the tight rectangle around the
 * drawn glyphs.
 */
using Android.Graphics;

namespace Jalvenex.LegacyUI.Droid.Utils.Extensions
{
    public static class PaintExtensions
    {
        private const string mixOfCharacters = "a1jB!8";

        public static int TextHeight(this Paint paint)
        {
            // Measuring a fixed sample that mixes upper and lower case, a digit and a symbol gives
            // one height that does not depend on any real text.
            return paint.TextHeight(mixOfCharacters);
        }

        public static int TextHeight(this Paint paint, string text)
        {
            var bounds = new Rect();
            paint.GetTextBounds(text, 0, text.Length, bounds);
            return bounds.Height();
        }

        public static int TextWidth(this Paint paint, string text)
        {
            var bounds = new Rect();
            paint.GetTextBounds(text, 0, text.Length, bounds);
            return bounds.Width();
        }
    }
}
