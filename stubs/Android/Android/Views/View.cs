// Stand-in for Mono.Android's Android.Views.View / ViewGroup / MotionEvent, Android.Widget.FrameLayout
// and Android.Util.IAttributeSet: views with a context, an id and (for groups) their children.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    [Register("android/view/View", DoNotGenerateAcw = true)]
    public partial class View : Java.Lang.Object
    {
        public View(Context? context) { Context = context; }
        public View(Context? context, IAttributeSet? attrs) : this(context) { ApplyAttributes(attrs); }
        public View(Context? context, IAttributeSet? attrs, int defStyleAttr) : this(context, attrs) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context? Context { get; internal set; }
        public virtual int Id { get; set; } = -1;
        /// <summary>The group this view is a child of.</summary>
        public IViewParent? Parent { get; internal set; }

        public int ScrollY { get; set; }
        public int Height { get; set; }

        /// <summary>Whether the view can scroll up (negative direction) or down (positive): a plain
        /// view's content is its own height, so it scrolls only when a subclass reports a larger range.</summary>
        public virtual bool CanScrollVertically(int direction)
        {
            int offset = ComputeVerticalScrollOffset();
            int range = ComputeVerticalScrollRange() - ComputeVerticalScrollExtent();
            if (range == 0) return false;
            return direction < 0 ? offset > 0 : offset < range - 1;
        }

        protected virtual int ComputeVerticalScrollOffset() => ScrollY;
        protected virtual int ComputeVerticalScrollRange() => Height;
        protected virtual int ComputeVerticalScrollExtent() => Height;

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }
    }

    [Register("android/view/ViewParent", "", "Android.Views.IViewParentInvoker")]
    public interface IViewParent : IJavaObject { }

    [Register("android/view/ViewGroup", DoNotGenerateAcw = true)]
    public abstract partial class ViewGroup : View, IViewParent
    {
        readonly List<View> children = new();

        protected ViewGroup(Context? context) : base(context) { }
        protected ViewGroup(Context? context, IAttributeSet? attrs) : base(context, attrs) { }
        protected ViewGroup(Context? context, IAttributeSet? attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => children.Count;
        public View? GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        /// <summary>
        /// Unlike Android, which throws IllegalStateException when the child already has a parent,
        /// this stub adds it again with no check, leaving it in the list of its old group as well.
        /// </summary>
        public virtual void AddView(View child)
        {
            children.Add(child);
            child.Parent = this;
            if (IsAttachedToWindow) child.DispatchAttached(true);
        }

        public virtual void RemoveView(View child)
        {
            if (!children.Remove(child)) return;
            child.Parent = null;
            if (IsAttachedToWindow) child.DispatchAttached(false);
        }

        [Register("android/view/ViewGroup$LayoutParams", DoNotGenerateAcw = true)]
        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }
            /// <summary>
            /// The attributes are ignored, so Width and Height stay 0, whereas Android reads
            /// layout_width and layout_height from them.
            /// </summary>
            public LayoutParams(Context? c, IAttributeSet? attrs) { }
            public LayoutParams(LayoutParams source) { Width = source.Width; Height = source.Height; }
            protected LayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        [Register("android/view/ViewGroup$MarginLayoutParams", DoNotGenerateAcw = true)]
        public partial class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(Context? c, IAttributeSet? attrs) : base(c, attrs) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { }
            /// <summary>
            /// Copies only Width and Height, whereas Android also copies the source's margins,
            /// MarginStart among them.
            /// </summary>
            public MarginLayoutParams(MarginLayoutParams source) : base(source) { }
            protected MarginLayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        }
    }

    [Register("android/view/MotionEvent", DoNotGenerateAcw = true)]
    public sealed class MotionEvent : Java.Lang.Object
    {
        internal MotionEvent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Widget
{
    [Register("android/widget/FrameLayout", DoNotGenerateAcw = true)]
    public class FrameLayout : Android.Views.ViewGroup
    {
        public FrameLayout(Context? context) : base(context) { }
        public FrameLayout(Context? context, IAttributeSet? attrs) : base(context, attrs) { }
        public FrameLayout(Context? context, IAttributeSet? attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Util
{
    [Register("android/util/AttributeSet", "", "Android.Util.IAttributeSetInvoker")]
    public interface IAttributeSet : IJavaObject { }
}
