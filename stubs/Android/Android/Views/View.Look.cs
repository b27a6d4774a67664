// Stand-in for Mono.Android's View look and layout members the legacy UI calls: background colour,
// padding (none), minimum height, bring-to-front (moves the view last among its siblings, i.e. on top),
// the view's resources, ViewGroup.IsInLayout (true during a group's layout pass), LinearLayout
// and RelativeLayout gravity, the margins of MarginLayoutParams, RelativeLayout's styled constructor, and
// TextView's compound drawables and settable styled text.
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Views
{
    public partial class View
    {
        public Color? BackgroundColor { get; private set; }
        /// <summary>No padding here (nothing sets it).</summary>
        public int PaddingLeft { get; }
        public int PaddingRight { get; }
        public int MinimumHeight { get; private set; }

        public virtual void SetBackgroundColor(Color color) => BackgroundColor = color;

        public void SetMinimumHeight(int minHeight) => MinimumHeight = minHeight;

        public Android.Content.Res.Resources Resources => (Context ?? Android.App.Application.Context).Resources;

        public virtual void BringToFront() => (Parent as ViewGroup)?.MoveToFront(this);
    }

    public abstract partial class ViewGroup
    {
        public bool IsInLayout { get; internal set; }

        internal void MoveToFront(View child)
        {
            if (children.Remove(child)) children.Add(child);
        }

        public partial class MarginLayoutParams
        {
            public int BottomMargin { get; set; }
        }
    }
}

namespace Android.Widget
{
    public partial class LinearLayout
    {
        public Android.Views.GravityFlags Gravity { get; private set; }

        public void SetGravity(Android.Views.GravityFlags gravity) => Gravity = gravity;
    }

    public partial class RelativeLayout
    {
        public RelativeLayout(Context? context, IAttributeSet? attrs, int defStyleAttr) : this(context, attrs) { }

        public Android.Views.GravityFlags Gravity { get; private set; }

        public void SetGravity(Android.Views.GravityFlags gravity) => Gravity = gravity;
    }

    public partial class TextView
    {
        /// <summary>The drawables at the start, top, end and bottom of the text.</summary>
        public Drawable?[] CompoundDrawables { get; private set; } = new Drawable?[4];

        public void SetCompoundDrawables(Drawable? left, Drawable? top, Drawable? right, Drawable? bottom) =>
            CompoundDrawables = new[] { left, top, right, bottom };

        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable? left, Drawable? top, Drawable? right, Drawable? bottom) =>
            SetCompoundDrawables(left, top, right, bottom);
    }
}
