using System;
using AndroidX.RecyclerView.Widget;

namespace PlatformSDK.Droid.Utils
{
    /// <summary>
    /// Calls loadMoreData once the last laid-out child comes within threshold items of the
    /// adapter's end, then sets HasRequestedMoreData, which blocks further calls until it is set
    /// back to false. Suppress also blocks calls.
    /// </summary>
    public class LastItemListener: RecyclerView.OnScrollListener
    {
        public bool HasRequestedMoreData { get; set; }
        public bool Suppress { get; set; }
        
        private Action loadMoreData;
        private long threshold;

        public void SetItemThreshold(long threshold)
        {
            this.threshold = threshold;
        }

        public LastItemListener(Action loadMoreData)
        {
            this.loadMoreData = loadMoreData;
        }

        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            base.OnScrolled(recyclerView, dx, dy);
            var layoutManager = recyclerView.GetLayoutManager();
            var adapter = recyclerView.GetAdapter();
            if (layoutManager.ChildCount > 0)
            {
                var pos = layoutManager.ChildCount - 1;
                var lastVisibleItem = layoutManager.GetChildAt(pos);
                var lastItemPosition = layoutManager.GetPosition(lastVisibleItem);

                // Example: with 20 items and a threshold of 3, the call fires once the last
                // child's position reaches 16; a threshold of 0 waits for position 19.
                if (lastItemPosition >= (adapter.ItemCount - threshold - 1) &&
                    !HasRequestedMoreData && !Suppress)
                {
                    HasRequestedMoreData = true;
                    loadMoreData();
                }
            }
        }
    }
}
