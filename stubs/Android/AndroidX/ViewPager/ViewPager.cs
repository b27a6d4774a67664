// Stand-in for AndroidX.ViewPager's ViewPager and PagerAdapter and AndroidX.Fragment's
// FragmentPagerAdapter / FragmentStatePagerAdapter: when its adapter is set or notified, the pager
// drops the pages the adapter calls gone (PositionNone, or past the end) and instantiates every
// missing page (all pages are kept, whatever the offscreen limit); fragment adapters add each page's
// fragment to the pager through their fragment manager. Setting CurrentItem tells PageSelected.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.Fragment.App;

namespace AndroidX.ViewPager.Widget
{
    [Register("androidx/viewpager/widget/ViewPager", DoNotGenerateAcw = true)]
    public class ViewPager : ViewGroup
    {
        readonly SortedDictionary<int, Java.Lang.Object> pages = new();
        PagerAdapter? adapter;
        int currentItem;

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet? attrs) : base(context, attrs) { }
        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int OffscreenPageLimit { get; set; } = 1;

        public event EventHandler<PageSelectedEventArgs>? PageSelected;

        public PagerAdapter? Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null) {
                    foreach (var (position, page) in pages.ToList()) adapter.DestroyItem(this, position, page);
                    pages.Clear();
                    adapter.FinishUpdate(this);
                    adapter.Observers.Remove(this);
                }
                adapter = value;
                currentItem = 0;
                adapter?.Observers.Add(this);
                Populate();
            }
        }

        public int CurrentItem
        {
            get => currentItem;
            set
            {
                var position = Math.Max(0, Math.Min(value, (adapter?.Count ?? 1) - 1));
                if (position == currentItem) return;
                currentItem = position;
                PageSelected?.Invoke(this, new PageSelectedEventArgs(position));
            }
        }

        /// <summary>The page objects the adapter made, by position.</summary>
        public IReadOnlyDictionary<int, Java.Lang.Object> Pages => pages;

        internal void Populate()
        {
            if (adapter == null) return;
            adapter.StartUpdate(this);
            int count = adapter.Count;
            foreach (var (position, page) in pages.ToList()) {
                if (position < count && adapter.GetItemPosition(page) != PagerAdapter.PositionNone) continue;
                adapter.DestroyItem(this, position, page);
                pages.Remove(position);
            }
            for (int position = 0; position < count; position++)
                if (!pages.ContainsKey(position)) pages[position] = adapter.InstantiateItem(this, position);
            adapter.FinishUpdate(this);
            if (currentItem >= count) currentItem = Math.Max(0, count - 1);
        }

        public sealed class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
    }

    [Register("androidx/viewpager/widget/PagerAdapter", DoNotGenerateAcw = true)]
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;

        internal readonly List<ViewPager> Observers = new();

        protected PagerAdapter() { }
        protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int Count { get; }
        public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;
        public virtual void StartUpdate(ViewGroup container) { }
        public abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);
        public abstract void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object);
        public virtual void FinishUpdate(ViewGroup container) { }

        public void NotifyDataSetChanged()
        {
            foreach (var pager in Observers.ToList()) pager.Populate();
        }
    }
}

namespace AndroidX.Fragment.App
{
    using AndroidX.ViewPager.Widget;

    /// <summary>The two fragment pager adapters: each page is a fragment added to the pager.</summary>
    public abstract class FragmentPagerAdapterBase : PagerAdapter
    {
        public const int BehaviorSetUserVisibleHint = 0;
        public const int BehaviorResumeOnlyCurrentFragment = 1;

        readonly FragmentManager manager;
        readonly bool keepsFragments;
        FragmentTransaction? transaction;

        private protected FragmentPagerAdapterBase(FragmentManager fm, int behavior, bool keepsFragments)
        {
            manager = fm;
            Behavior = behavior;
            this.keepsFragments = keepsFragments;
        }

        public int Behavior { get; }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var tag = $"android:switcher:{container.Id}:{position}";
            var fragment = (keepsFragments ? manager.FindFragmentByTag(tag) : null) ?? GetItem(position);
            if (!manager.Fragments.Contains(fragment)) (transaction ??= manager.BeginTransaction()).Add(container.Id, fragment, tag);
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) =>
            (transaction ??= manager.BeginTransaction()).Remove((Fragment)@object);

        public override void FinishUpdate(ViewGroup container)
        {
            var t = transaction;
            transaction = null;
            t?.Commit();
        }
    }

    [Android.Runtime.Register("androidx/fragment/app/FragmentPagerAdapter", DoNotGenerateAcw = true)]
    public abstract class FragmentPagerAdapter : FragmentPagerAdapterBase
    {
        protected FragmentPagerAdapter(FragmentManager fm, int behavior) : base(fm, behavior, true) { }
    }

    [Android.Runtime.Register("androidx/fragment/app/FragmentStatePagerAdapter", DoNotGenerateAcw = true)]
    public abstract class FragmentStatePagerAdapter : FragmentPagerAdapterBase
    {
        protected FragmentStatePagerAdapter(FragmentManager fm, int behavior) : base(fm, behavior, false) { }
    }
}
