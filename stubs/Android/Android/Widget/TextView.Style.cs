// Stand-in for Mono.Android's Android.Widget.TextView (continued) and ImageButton, and
// Android.Text.SpannableString, SpanTypes and Android.Text.Style.ForegroundColorSpan: a text
// view's typeface and line limit; text whose spans must lie within it (nothing reads them back).
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    public partial class TextView
    {
        public Android.Graphics.Typeface? Typeface { get; set; }

        public int MaxLines { get; private set; } = int.MaxValue;

        public void SetMaxLines(int maxLines) => MaxLines = maxLines;
    }

    [Register("android/widget/ImageButton", DoNotGenerateAcw = true)]
    public class ImageButton : ImageView
    {
        public ImageButton(Context? context) : base(context) { }
        public ImageButton(Context? context, IAttributeSet? attrs) : base(context, attrs) { }
    }
}

namespace Android.Text
{
    [Flags]
    public enum SpanTypes { ExclusiveExclusive = 33, InclusiveInclusive = 18 }

    [Register("android/text/SpannableString", DoNotGenerateAcw = true)]
    public class SpannableString : Java.Lang.Object, Java.Lang.ICharSequence
    {
        readonly string text;

        /// <summary>
        /// A null text becomes empty here, whereas Android throws NullPointerException.
        /// </summary>
        public SpannableString(string text) { this.text = text ?? string.Empty; }

        public char CharAt(int index) => text[index];
        public int Length() => text.Length;
        public override string ToString() => text;

        public void SetSpan(Java.Lang.Object? what, int start, int end, SpanTypes flags)
        {
            // Keeps no span, and throws IndexOutOfRangeException where Android throws
            // IndexOutOfBoundsException.
            if (start < 0 || end > text.Length || start > end)
                throw new IndexOutOfRangeException($"setSpan ({start} ... {end}) ends beyond length {text.Length}");
        }
    }
}

namespace Android.Text.Style
{
    [Register("android/text/style/ForegroundColorSpan", DoNotGenerateAcw = true)]
    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Android.Graphics.Color color) { ForegroundColor = color.ToArgb(); }

        public int ForegroundColor { get; }
    }
}
