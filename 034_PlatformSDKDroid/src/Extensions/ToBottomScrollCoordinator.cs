/*
 * Keeps a RecyclerView pinned to its end. It tracks whether the list is scrolled to the bottom,
 * and when the view's height shrinks while it is, it scrolls by the lost height. The flag is set
 * by ScrollToBottom and refreshed on scroll and size changes.
 */
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.OS;

namespace PlatformSDK.Droid.Extensions
{
    public class ToBottomScrollCoordinator
    {
        private bool reachedBottom;

        private readonly RecyclerView recyclerView;
        private readonly RecyclerView.Adapter adapter;

        public ToBottomScrollCoordinator(RecyclerView recyclerView)
        {
            this.recyclerView = recyclerView;
            // The adapter is read once here, so an adapter set on the list later is not seen by
            // ScrollToBottom.
            adapter = recyclerView.GetAdapter();
            this.recyclerView.LayoutChange += OnRecyclerViewLayoutChange;
            this.recyclerView.ScrollChange += OnRecyclerViewScrollChange;
        }

        public void ScrollToBottom()
        {
            var itemCount = adapter.ItemCount;
            if (itemCount > 0)
            {
                var lastItemPosition = itemCount - 1;
                // Reports the last item as changed before scrolling so the list lays it out.
                adapter.NotifyItemChanged(lastItemPosition);
                recyclerView.ScrollToPosition(lastItemPosition);
                reachedBottom = true;
            }
        }

        private void OnRecyclerViewLayoutChange(object sender, View.LayoutChangeEventArgs e)
        {
            // Example: if the bottom goes from 1800 to 1200 while at the end, the list scrolls
            // down 600 pixels and keeps its end in view.
            if (e.OldBottom > e.Bottom && reachedBottom)
            {
                recyclerView.ScrollBy(0, e.OldBottom - e.Bottom);
                return;
            }

            // An OldBottom of 0 marks the first layout; any other size change rechecks the flag.
            if (e.OldBottom != 0 && e.OldBottom != e.Bottom)
            {
                CheckReachedBottom();
            }
        }

        private void OnRecyclerViewScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            // Scroll events raised during a layout pass are skipped, so only scrolls outside
            // layout update the flag.
            if (!recyclerView.IsInLayout)
            {
                CheckReachedBottom();
            }
        }

        private void CheckReachedBottom()
        {
            // CanScrollVertically(1) is false when no more content lies below.
            reachedBottom = !recyclerView.CanScrollVertically(1);
        }
    }
}
