// Stand-in for Mono.Android's Android.Widget.TextView (continued), EditText and ImageButton: a text
// view's typeface and styled text (SetText with a SpannableString keeps it as TextFormatted, its
// plain text as Text); an edit text tells its AfterTextChanged listeners of every new text.
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Java.Lang;

namespace Android.Widget
{
    public partial class TextView
    {
        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

        public Typeface? Typeface { get; set; }

        /// <summary>The text as set, with its spans (a plain string box when set as a string).</summary>
        public ICharSequence? TextFormatted { get; private set; }

        public void SetText(ICharSequence? text, BufferType type)
        {
            Text = text?.ToString();
            TextFormatted = text;
        }
    }

    [Register("android/widget/EditText", DoNotGenerateAcw = true)]
    public class EditText : TextView
    {
        public EditText(Context? context) : base(context) { }
        public EditText(Context? context, IAttributeSet? attrs) : base(context, attrs) { }
        public EditText(Context? context, IAttributeSet? attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<AfterTextChangedEventArgs>? AfterTextChanged;

        /// <summary>Setting the text (as typing does) tells the AfterTextChanged listeners.</summary>
        public override string? Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(new SpannableString(base.Text ?? string.Empty)));
            }
        }
    }

    [Register("android/widget/ImageButton", DoNotGenerateAcw = true)]
    public class ImageButton : ImageView
    {
        public ImageButton(Context? context) : base(context) { Clickable = true; }
        public ImageButton(Context? context, IAttributeSet? attrs) : base(context, attrs) { Clickable = true; }
        public ImageButton(Context? context, IAttributeSet? attrs, int defStyleAttr) : this(context, attrs) { }
        protected ImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Text
{
    [Register("android/text/Editable", "", "Android.Text.IEditableInvoker")]
    public interface IEditable : ISpanned { }

    public enum SpanTypes { ExclusiveExclusive = 33, ExclusiveInclusive = 34, InclusiveExclusive = 17, InclusiveInclusive = 18 }

    /// <summary>Text with the spans set on it (each with its range and flags).</summary>
    [Register("android/text/SpannableString", DoNotGenerateAcw = true)]
    public class SpannableString : Java.Lang.Object, IEditable
    {
        readonly string text;
        readonly List<(Java.Lang.Object span, int start, int end, SpanTypes flags)> spans = new();

        public SpannableString(string? source) { text = source ?? string.Empty; }

        public IReadOnlyList<(Java.Lang.Object span, int start, int end, SpanTypes flags)> Spans => spans;

        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            if (start < 0 || end > text.Length || start > end) throw new IndexOutOfRangeException($"setSpan ({start} ... {end}) ends beyond length {text.Length}");
            spans.Add((what, start, end, flags));
        }

        public char CharAt(int index) => text[index];
        public int Length() => text.Length;
        public override string ToString() => text;
    }

    public sealed class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable? editable) { Editable = editable; }
        public IEditable? Editable { get; }
    }
}

namespace Android.Text.Style
{
    [Register("android/text/style/StyleSpan", DoNotGenerateAcw = true)]
    public class StyleSpan : Java.Lang.Object
    {
        public StyleSpan(TypefaceStyle style) { Style = style; }
        public TypefaceStyle Style { get; }
    }
}
