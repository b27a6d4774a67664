// Stand-in for Mono.Android's Android.Text.SpannableStringBuilder and Android.Text.Style.UnderlineSpan:
// text built by appending pieces.
using Android.Runtime;

namespace Android.Text
{
    [Register("android/text/SpannableStringBuilder", DoNotGenerateAcw = true)]
    public class SpannableStringBuilder : Java.Lang.Object, Java.Lang.ICharSequence
    {
        readonly System.Text.StringBuilder text = new();

        public char CharAt(int index) => text[index];
        public int Length() => text.Length;
        public override string ToString() => text.ToString();

        public SpannableStringBuilder Append(Java.Lang.ICharSequence? piece)
        {
            // Only the text is kept here, so the piece's spans are dropped; Android's builder
            // keeps them.
            text.Append(piece?.ToString());
            return this;
        }
    }
}

namespace Android.Text.Style
{
    [Register("android/text/style/UnderlineSpan", DoNotGenerateAcw = true)]
    public class UnderlineSpan : Java.Lang.Object { }
}
