// Stand-in for AndroidX.RecyclerView's RecyclerView (continued): RecyclerView.LayoutParams, the
// Recycler a layout manager takes item views from (a view bound for the position, made on demand),
// and the layout manager's layout pass: after the list made its holders, OnLayoutChildren measures
// each child through MeasureChildWithMargins (the list's width, the child's own height).
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        [Android.Runtime.Register("androidx/recyclerview/widget/RecyclerView$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
        }

        [Android.Runtime.Register("androidx/recyclerview/widget/RecyclerView$Recycler", DoNotGenerateAcw = true)]
        public sealed class Recycler : Java.Lang.Object
        {
            readonly RecyclerView list;
            internal Recycler(RecyclerView list) { this.list = list; }

            /// <summary>A view bound for the adapter position: a new holder's (the shown rows are attached, not
            /// scrapped, so they are not handed out and a caller's changes to it don't reach them).</summary>
            public View GetViewForPosition(int position)
            {
                var adapter = list.GetAdapter() ?? throw new InvalidOperationException("No adapter attached");
                var holder = adapter.OnCreateViewHolder(list, adapter.GetItemViewType(position));
                holder.Position = position;
                adapter.OnBindViewHolder(holder, position);
                return holder.ItemView;
            }
        }

        public abstract partial class LayoutManager
        {
            public int Width => RecyclerView?.Width ?? 0;
            public int Height => RecyclerView?.Height ?? 0;

            /// <summary>The params of a child that has none (wrap_content both ways unless overridden).</summary>
            public virtual LayoutParams GenerateDefaultLayoutParams() => new(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

            public virtual void OnLayoutChildren(Recycler recycler, State state)
            {
                for (int i = 0; i < ChildCount; i++)
                    if (GetChildAt(i) is { } child) MeasureChildWithMargins(child, 0, 0);
            }

            public virtual void MeasureChildWithMargins(View child, int widthUsed, int heightUsed) =>
                child.Measure(View.MeasureSpec.MakeMeasureSpec(Math.Max(0, Width - widthUsed), MeasureSpecMode.Exactly),
                    View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
        }
    }
}

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        /// <summary>Kept only: every item is laid out here anyway.</summary>
        public bool HasFixedSize { get; set; }
    }

    public partial class LinearLayoutManager
    {
        public bool StackFromEnd { get; set; }
    }
}
