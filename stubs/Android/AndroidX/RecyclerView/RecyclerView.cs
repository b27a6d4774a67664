// Stand-in for AndroidX.RecyclerView's RecyclerView (Adapter, ViewHolder, LayoutManager,
// ItemDecoration, State, OnScrollListener) and LinearLayoutManager: when its adapter is set or
// reports a change, the list makes a view holder for every adapter item (OnCreateViewHolder with
// the item's view type), binds it (OnBindViewHolder) and shows the holders' views as its children,
// in adapter order.
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    [Register("androidx/recyclerview/widget/RecyclerView", DoNotGenerateAcw = true)]
    public partial class RecyclerView : ViewGroup
    {
        public const int NoPosition = -1;

        readonly List<ViewHolder> holders = new();
        readonly List<OnScrollListener> scrollListeners = new();
        readonly List<ItemDecoration> decorations = new();
        Adapter? adapter;
        LayoutManager? layoutManager;

        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet? attrs) : base(context, attrs) { }


        public Adapter? GetAdapter() => adapter;

        public virtual void SetAdapter(Adapter? newAdapter)
        {
            adapter?.Observers.Remove(this);
            adapter = newAdapter;
            adapter?.Observers.Add(this);
            Populate();
        }

        public LayoutManager? GetLayoutManager() => layoutManager;

        public virtual void SetLayoutManager(LayoutManager? layout)
        {
            if (layoutManager != null) layoutManager.RecyclerView = null;
            layoutManager = layout;
            if (layout != null) layout.RecyclerView = this;
        }

        public void AddItemDecoration(ItemDecoration decor) => decorations.Add(decor);
        public void AddOnScrollListener(OnScrollListener listener) => scrollListeners.Add(listener);

        /// <summary>Makes and binds a holder for every item of the adapter (the list's layout pass).</summary>
        internal void Populate()
        {
            IsInLayout = true;
            try {
                RemoveAllViews();
                holders.Clear();
                int count = adapter?.ItemCount ?? 0;
                for (int position = 0; position < count; position++) {
                    int viewType = adapter!.GetItemViewType(position);
                    var holder = adapter.OnCreateViewHolder(this, viewType);
                    holder.ItemViewType = viewType;
                    holder.Position = position;
                    holder.Owner = this;
                    adapter.OnBindViewHolder(holder, position);
                    holders.Add(holder);
                    AddView(holder.ItemView);
                }
                var state = new State(count);
                layoutManager?.OnLayoutChildren(new Recycler(this), state);
                // Decoration offsets are gathered only after OnLayoutChildren has measured the
                // children, so they do not change any child's measured size, unlike RecyclerView,
                // which adds them to each child's insets when measuring it.
                foreach (var decor in decorations)
                    foreach (var holder in holders)
                        decor.GetItemOffsets(holder.Offsets, holder.ItemView, this, state);
            } finally {
                IsInLayout = false;
            }
        }

        public ViewHolder? GetChildViewHolder(View child) => holders.FirstOrDefault(h => h.ItemView == child);
        public int GetChildAdapterPosition(View child) => GetChildViewHolder(child)?.Position ?? NoPosition;

        /// <summary>Every item is shown here, so scrolling to one changes nothing.</summary>
        public virtual void ScrollToPosition(int position) { }
        public virtual void SmoothScrollToPosition(int position) => ScrollToPosition(position);

        public override void ScrollBy(int x, int y)
        {
            base.ScrollBy(x, y);
            // A scroll runs the layout pass that a change made after the last one is waiting for.
            if (holders.Count != (adapter?.ItemCount ?? 0)) Populate();
            // Listeners get the requested amounts even when nothing moved, unlike RecyclerView,
            // which reports only the distance actually scrolled.
            foreach (var l in scrollListeners.ToList()) l.OnScrolled(this, x, y);
        }

        [Register("androidx/recyclerview/widget/RecyclerView$Adapter", DoNotGenerateAcw = true)]
        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> Observers = new();

            protected Adapter() { }
            protected Adapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public abstract int ItemCount { get; }
            public virtual int GetItemViewType(int position) => 0;
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            void Changed()
            {
                foreach (var list in Observers.ToList()) list.Populate();
            }

            /// <summary>
            /// Every notification rebuilds and rebinds all holders at once, unlike RecyclerView,
            /// which only marks the change and rebinds the affected items on its next layout pass.
            /// </summary>
            public void NotifyDataSetChanged() => Changed();
            public void NotifyItemChanged(int position) => Changed();
            public void NotifyItemInserted(int position) => Changed();
            public void NotifyItemRemoved(int position) => Changed();
            public void NotifyItemRangeInserted(int positionStart, int itemCount) => Changed();
        }

        [Register("androidx/recyclerview/widget/RecyclerView$ViewHolder", DoNotGenerateAcw = true)]
        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView ?? throw new ArgumentNullException(nameof(itemView)); }
            protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { ItemView = null!; }

            public View ItemView { get; }
            internal int Position = NoPosition;
            internal RecyclerView? Owner;
            internal readonly Rect Offsets = new();

            public int ItemViewType { get; internal set; }
            public int LayoutPosition => Position;
            public int AdapterPosition => Position;
        }

        [Register("androidx/recyclerview/widget/RecyclerView$LayoutManager", DoNotGenerateAcw = true)]
        public abstract partial class LayoutManager : Java.Lang.Object
        {
            protected LayoutManager() { }
            protected LayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            internal RecyclerView? RecyclerView;

            public int ChildCount => RecyclerView?.ChildCount ?? 0;
            public View? GetChildAt(int index) => RecyclerView?.GetChildAt(index);
            public int GetPosition(View view) => RecyclerView?.GetChildAdapterPosition(view) ?? NoPosition;
            public int ItemCount => RecyclerView?.GetAdapter()?.ItemCount ?? 0;
        }

        [Register("androidx/recyclerview/widget/RecyclerView$ItemDecoration", DoNotGenerateAcw = true)]
        public abstract class ItemDecoration : Java.Lang.Object
        {
            protected ItemDecoration() { }
            protected ItemDecoration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            /// <summary>The space around an item's view; outRect starts empty.</summary>
            public virtual void GetItemOffsets(Rect outRect, View view, RecyclerView parent, State state) => outRect.Set(0, 0, 0, 0);

            /// <summary>Draws under the items (the host draws nothing, so nothing calls it here).</summary>
            public virtual void OnDraw(Canvas c, RecyclerView parent, State state) { }
        }

        [Register("androidx/recyclerview/widget/RecyclerView$State", DoNotGenerateAcw = true)]
        public class State : Java.Lang.Object
        {
            internal State(int itemCount) { ItemCount = itemCount; }
            public int ItemCount { get; }
        }

        [Register("androidx/recyclerview/widget/RecyclerView$OnScrollListener", DoNotGenerateAcw = true)]
        public abstract class OnScrollListener : Java.Lang.Object
        {
            protected OnScrollListener() { }
            protected OnScrollListener(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
        }
    }

    [Register("androidx/recyclerview/widget/LinearLayoutManager", DoNotGenerateAcw = true)]
    public partial class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context) : this(context, Vertical, false) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
        {
            // Any orientation value is kept here, unlike LinearLayoutManager, which throws for a
            // value other than Horizontal or Vertical.
            Orientation = orientation;
            ReverseLayout = reverseLayout;
        }

        public int Orientation { get; set; }
        public bool ReverseLayout { get; set; }
    }
}
