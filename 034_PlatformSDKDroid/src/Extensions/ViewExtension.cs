/*
 * View geometry helpers. One sums parent offsets to place a child's bottom edge in an ancestor's
 * coordinates. The other widens a view's touch area through its parent's TouchDelegate.
 */
using Android.Graphics;
using Android.Views;

namespace PlatformSDK.Droid.Extensions
{
    public static class ViewExtension
    {
        public static int GetBottomRelativeToAncestor(this View child, View rootAncestor)
        {         
            var currentView = GetParent(child);
            var bottomPosition = child.Bottom;

            if (currentView == rootAncestor)
                return bottomPosition;

            // Adds each intermediate parent's Top. For a child with Bottom 40 inside a view at Top
            // 100 inside the ancestor, the result is 140.
            do
            {
                bottomPosition += currentView.Top;
                currentView = GetParent(currentView);
            } while (currentView != rootAncestor);

            return bottomPosition;
        }

        private static View GetParent(View childView)
        {
            if (childView.Parent is View parentView)
                return parentView;

            throw new System.ArgumentException("The provided child either has no parent or that parent is not a view");
        }

        public static void AdjustTouchableAreaBy(this View view, View parent, int delta)
        {
            Rect hitRectangle = new Rect();
            view.GetHitRect(hitRectangle);

            hitRectangle.Left -= delta;
            hitRectangle.Top -= delta;
            hitRectangle.Right += delta;
            hitRectangle.Bottom += delta;

            // The parent holds a single TouchDelegate, so a second call on the same parent
            // replaces the first.
            parent.TouchDelegate = new TouchDelegate(hitRectangle, view);
        }
    }
}
