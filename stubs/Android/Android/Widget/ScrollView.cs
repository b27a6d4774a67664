// Stand-in for Mono.Android's Android.Widget.ScrollView and ProgressBar: a frame that scrolls its
// one child (its range is the child's height beyond its own), and a plain progress view.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    [Register("android/widget/ScrollView", DoNotGenerateAcw = true)]
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context? context) : base(context) { }
        public ScrollView(Context? context, IAttributeSet? attrs) : base(context, attrs) { }
        public ScrollView(Context? context, IAttributeSet? attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected override int ComputeVerticalScrollRange() => Math.Max(GetChildAt(0)?.Height ?? 0, Height);

        /// <summary>Scrolls within the child's range, as a scroll view clamps.</summary>
        public override void ScrollTo(int x, int y) =>
            base.ScrollTo(x, Math.Clamp(y, 0, Math.Max(0, ComputeVerticalScrollRange() - Height)));
    }

    [Register("android/widget/ProgressBar", DoNotGenerateAcw = true)]
    public class ProgressBar : Android.Views.View
    {
        public ProgressBar(Context? context) : base(context) { }
        public ProgressBar(Context? context, IAttributeSet? attrs) : base(context, attrs) { }
        public ProgressBar(Context? context, IAttributeSet? attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ProgressBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
