// Stand-in for Mono.Android's Android.Views.ViewGroup (continued): the layout params a group gives
// the children inflated into it (a plain group keeps the margin params read from the layout), and
// the start margin of margin params.
namespace Android.Views
{
    public abstract partial class ViewGroup
    {
        /// <summary>The params of this group's kind for a child, made from the params read from its layout.</summary>
        protected internal virtual LayoutParams GenerateLayoutParams(LayoutParams p) => p;

        public partial class MarginLayoutParams
        {
            public int MarginStart { get; set; }
        }
    }
}
