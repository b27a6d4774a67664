// Stand-in for Mono.Android's Android.Widget.TextView and Button: a view keeping its text, hint
// and text colour (android:text / android:hint read from the layout, @string references resolved).
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    [Register("android/widget/TextView", DoNotGenerateAcw = true)]
    public partial class TextView : Android.Views.View
    {
        string text = string.Empty;

        public TextView(Context? context) : base(context) { }
        public TextView(Context? context, IAttributeSet? attrs) : base(context, attrs)
        {
            // Only text and hint are read here; Android also applies layout attributes such as
            // textColor and textSize.
            if (attrs is XmlAttributeSet a) {
                if (a.Android("text") is { } t) text = a.Text(t);
                if (a.Android("hint") is { } h) Hint = a.Text(h);
            }
        }
        /// <summary>
        /// defStyleAttr is ignored here; Android takes default attribute values from that style.
        /// </summary>
        public TextView(Context? context, IAttributeSet? attrs, int defStyleAttr) : this(context, attrs) { }
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual string? Text
        {
            get => text;
            set
            {
                var before = text;
                text = value ?? string.Empty;
                if (before != text) OnTextSet(before);
            }
        }

        public string? Hint { get; set; }

        public ColorStateList? TextColors { get; private set; }

        public void SetTextColor(ColorStateList? colors) => TextColors = colors;

        public void SetTextColor(Android.Graphics.Color color) => TextColors = ColorStateList.ValueOf(color);
    }

    [Register("android/widget/Button", DoNotGenerateAcw = true)]
    public class Button : TextView
    {
        public Button(Context? context) : base(context) { }
        public Button(Context? context, IAttributeSet? attrs) : base(context, attrs) { }
        public Button(Context? context, IAttributeSet? attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
