// Stand-in for Mono.Android's Android.Widget.EditText, TextView.BufferType / SetText with styled
// text, Android.Text.IEditable and AfterTextChangedEventArgs, and Android.Text.Style.StyleSpan: an
// edit text tells its AfterTextChanged listeners of every new text (set as typing does); SetText
// with a SpannableString keeps it as TextFormatted and its plain text as Text.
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

        /// <summary>The styled text last given to SetText (null after a plain Text).</summary>
        public ICharSequence? TextFormatted
        {
            get => textFormatted;
            set => SetText(value, BufferType.Normal);
        }

        ICharSequence? textFormatted;

        public void SetText(ICharSequence? text, BufferType type)
        {
            Text = text?.ToString();
            textFormatted = text;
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
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(new Editable(base.Text ?? string.Empty)));
            }
        }

        sealed class Editable : Java.Lang.Object, IEditable
        {
            readonly string text;
            public Editable(string text) { this.text = text; }
            public char CharAt(int index) => text[index];
            public int Length() => text.Length;
            public override string ToString() => text;
        }
    }
}

namespace Android.Text
{
    [Register("android/text/Editable", "", "Android.Text.IEditableInvoker")]
    public interface IEditable : ISpanned { }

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
