// Stand-in for AndroidX.RecyclerView's RecyclerView.ItemAnimator, SimpleItemAnimator and
// DefaultItemAnimator: a list's item animator and its settings (changes show at once here);
// RecyclerView's orientation constants.
using Android.Runtime;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        readonly ItemAnimator itemAnimator = new DefaultItemAnimator();

        public ItemAnimator? GetItemAnimator() => itemAnimator;

        [Register("androidx/recyclerview/widget/RecyclerView$ItemAnimator", DoNotGenerateAcw = true)]
        public abstract class ItemAnimator : Java.Lang.Object { }
    }

    [Register("androidx/recyclerview/widget/SimpleItemAnimator", DoNotGenerateAcw = true)]
    public abstract class SimpleItemAnimator : RecyclerView.ItemAnimator
    {
        public bool SupportsChangeAnimations { get; set; } = true;
    }

    [Register("androidx/recyclerview/widget/DefaultItemAnimator", DoNotGenerateAcw = true)]
    public class DefaultItemAnimator : SimpleItemAnimator { }
}
