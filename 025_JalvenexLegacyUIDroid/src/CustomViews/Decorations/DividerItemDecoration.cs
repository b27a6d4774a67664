/*
 * Draws a horizontal divider drawable beneath RecyclerView rows and reserves room for it.
 * GetItemOffsets adds the divider's intrinsic height below each item. OnDraw then paints the
 * divider into that gap, across the parent's width inside its horizontal padding.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Resources;
using AndroidX.RecyclerView.Widget;

namespace Jalvenex.LegacyUI.Droid.CustomViews.Decorations
{
    public class DividerItemDecoration : RecyclerView.ItemDecoration
    {
        private Drawable divider;
        /// <summary>
        /// When false, OnDraw skips the last attached child, so the final visible row gets no line.
        /// </summary>
        private bool showLastSeparator = false;

        public DividerItemDecoration(Android.Content.Context context)
        {
            divider = ResourcesCompat.GetDrawable(context.Resources, Resource.Drawable.divider, context.Theme);
        }

        public DividerItemDecoration(Android.Content.Context context, int resInt, bool showLastSeparator = false)
        {
            this.showLastSeparator = showLastSeparator;
            divider = ContextCompat.GetDrawable(context, resInt);
        }

        public override void OnDraw(Canvas c, RecyclerView parent, RecyclerView.State state)
        {
            int left = parent.PaddingLeft;
            int right = parent.Width - parent.PaddingRight;

            var childCount = parent.ChildCount;

            if(!showLastSeparator)
                childCount--;

            for (int i = 0; i < childCount; i++)
            {
                Android.Views.View child = parent.GetChildAt(i);

                var layoutParams = (RecyclerView.LayoutParams)child.LayoutParameters;

                var top = child.Bottom + layoutParams.BottomMargin;
                // Example: a child.Bottom of 200, a BottomMargin of 8 and a 2 px divider give a
                // band from 208 to 210.
                var bottom = top + divider.IntrinsicHeight;

                divider.Bounds = new Rect(left, top, right, bottom);
                divider.Draw(c);
            }
        }

        public override void GetItemOffsets(Rect outRect, Android.Views.View view, RecyclerView parent, RecyclerView.State state)
        {
            // Only the bottom inset is set, and the space is reserved under every item, including
            // ones that OnDraw does not paint.
            outRect.Bottom = divider.IntrinsicHeight;
        }
    }
}
