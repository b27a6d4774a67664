// Stand-in for Mono.Android's Android.Text.SpannableStringBuilder and Android.Text.Style.UnderlineSpan:
// text built by appending pieces, each piece's spans kept at their place in the whole.
using Android.Runtime;

namespace Android.Text
{
    [Register("android/text/SpannableStringBuilder", DoNotGenerateAcw = true)]
    public class SpannableStringBuilder : Java.Lang.Object, Java.Lang.ICharSequence
    {
        readonly System.Text.StringBuilder text = new();
        readonly List<(Java.Lang.Object span, int start, int end)> spans = new();

        public char CharAt(int index) => text[index];
        public int Length() => text.Length;
        public override string ToString() => text.ToString();

        public SpannableStringBuilder Append(Java.Lang.ICharSequence? piece)
        {
            if (piece == null) return this;
            var offset = text.Length;
            text.Append(piece.ToString());
            if (piece is SpannableString s)
                foreach (var (span, start, end) in s.Spans) spans.Add((span, start + offset, end + offset));
            return this;
        }

        /// <summary>The spans of a type that overlap start..end.</summary>
        public T[] GetSpans<T>(int start, int end) where T : Java.Lang.Object =>
            spans.Where(s => s.span is T && s.start <= end && s.end >= start).Select(s => (T)s.span).ToArray();
    }
}

namespace Android.Text.Style
{
    [Register("android/text/style/UnderlineSpan", DoNotGenerateAcw = true)]
    public class UnderlineSpan : Java.Lang.Object { }
}
