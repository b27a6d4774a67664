/*
 * Adds extra space above the first adapter item and below the last one of a RecyclerView, and
 * leaves every other item with no offset.
 */
using System;
using Android.Graphics;
using Android.Views;
using Android.Views.InputMethods;
using AndroidX.RecyclerView.Widget;
using static AndroidX.RecyclerView.Widget.RecyclerView;
using static Java.Lang.Math;

namespace Jalvenex.LegacyUI.Droid.CustomViews.Decorations
{
    public class FirstAndLastItemOffsetDecoration : RecyclerView.ItemDecoration
    {
        private int firstItemTopOffset;
        private int lastItemBottomOffset;

        public FirstAndLastItemOffsetDecoration(int topOffset, int bottomOffset)
        {
            firstItemTopOffset = topOffset;
            lastItemBottomOffset = bottomOffset;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            // The base call zeroes the rect, so items other than the first and the last end up
            // with no insets.
            base.GetItemOffsets(outRect, view, parent, state);

            var total = state.ItemCount;
            var index = parent.GetChildAdapterPosition(view);

            if (total <= 0) return;

            // With a single item, index 0 is also the last, but only the top offset is applied
            // because this branch is checked first.
            if (index == 0)
                outRect.Set(0, firstItemTopOffset, 0, 0);
            else if (index == total - 1)
                outRect.Set(0, 0, 0, lastItemBottomOffset);
        }
    }
}
