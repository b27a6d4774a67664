// Stand-in for Mono.Android's Android.Widget.LinearLayout (with its LayoutParams) and Orientation:
// a group laying its children out in a row or a column (android:orientation read from the layout).
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    [Register("android/widget/LinearLayout", DoNotGenerateAcw = true)]
    public partial class LinearLayout : Android.Views.ViewGroup
    {
        public LinearLayout(Context? context) : base(context) { }
        public LinearLayout(Context? context, IAttributeSet? attrs) : base(context, attrs)
        {
            if (attrs is XmlAttributeSet a && a.Android("orientation") == "vertical") Orientation = Orientation.Vertical;
        }
        public LinearLayout(Context? context, IAttributeSet? attrs, int defStyleAttr) : this(context, attrs) { }
        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Orientation Orientation { get; set; }

        [Register("android/widget/LinearLayout$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }
}
