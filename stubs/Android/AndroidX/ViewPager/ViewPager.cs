// Stand-in for AndroidX.ViewPager's ViewPager and PagerAdapter: the pager keeps its current page
// and has its adapter instantiate every page within OffscreenPageLimit of it (and destroy those
// further away) when the adapter (on the next main-thread turn), the limit or the current page is set; a new current page is
// reported through PageSelected. AndroidX.Fragment's FragmentStatePagerAdapter: each page is the
// fragment GetItem makes, added to the given fragment manager in the pager (its container) and
// removed when the pager lets the page go; the adds and removes of one update run as one transaction.
// NotifyDataSetChanged drops the pages the adapter now calls gone (PositionNone) and makes them again.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.ViewPager.Widget;

namespace AndroidX.ViewPager.Widget
{
    [Register("androidx/viewpager/widget/ViewPager", DoNotGenerateAcw = true)]
    public class ViewPager : ViewGroup
    {
        readonly Dictionary<int, Java.Lang.Object> pages = new();
        PagerAdapter? adapter;
        int offscreenPageLimit = 1;

        public ViewPager(Context context, IAttributeSet? attrs) : base(context, attrs) { }

        public event EventHandler<PageSelectedEventArgs>? PageSelected;

        /// <summary>Setting it is SetCurrentItem(value, true).</summary>
        public int CurrentItem { get => currentItem; set => SetCurrentItem(value, true); }
        int currentItem;

        public PagerAdapter? Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null) {
                    foreach (var (position, page) in pages) adapter.DestroyItem(this, position, page);
                    adapter.FinishUpdate(this);
                    pages.Clear();
                    adapter.Observers.Remove(this);
                }
                adapter = value;
                currentItem = 0;
                adapter?.Observers.Add(this);
                // As on Android, a new adapter's pages are made on the next layout pass: after the
                // work under way (e.g. the hosting fragment's resume) on the main thread.
                if (Android.Host.MainThread.IsCurrent) Android.Host.MainThread.Post(Populate);
                else Populate();
            }
        }

        public int OffscreenPageLimit
        {
            get => offscreenPageLimit;
            set
            {
                offscreenPageLimit = Math.Max(1, value);
                Populate();
            }
        }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.Count <= 0) return;
            item = Math.Clamp(item, 0, adapter.Count - 1);
            if (item == CurrentItem && pages.ContainsKey(item)) return;
            currentItem = item;
            Populate();
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }

        /// <summary>The page object the adapter made for a position, or null when it is not instantiated.</summary>
        public Java.Lang.Object? PageAt(int position) => pages.GetValueOrDefault(position);

        /// <summary>The adapter's data changed: pages it calls gone (PositionNone, or past the end) are
        /// destroyed and the pages around the current one instantiated again.</summary>
        internal void DataSetChanged()
        {
            if (adapter == null) return;
            foreach (var (position, page) in pages.ToList())
                if (position >= adapter.Count || adapter.GetItemPosition(page) == PagerAdapter.PositionNone) {
                    adapter.DestroyItem(this, position, page);
                    pages.Remove(position);
                }
            adapter.FinishUpdate(this);
            currentItem = Math.Max(0, Math.Min(currentItem, adapter.Count - 1));
            Populate();
        }

        void Populate()
        {
            if (adapter == null) return;
            int count = adapter.Count;
            int first = Math.Max(0, CurrentItem - offscreenPageLimit), last = Math.Min(count - 1, CurrentItem + offscreenPageLimit);
            foreach (var position in pages.Keys.Where(p => p < first || p > last).ToList()) {
                adapter.DestroyItem(this, position, pages[position]);
                pages.Remove(position);
            }
            for (int position = first; position <= last; position++)
                if (!pages.ContainsKey(position)) pages[position] = adapter.InstantiateItem(this, position);
            adapter.FinishUpdate(this);
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
    }

    [Register("androidx/viewpager/widget/PagerAdapter", DoNotGenerateAcw = true)]
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int POSITION_UNCHANGED = -1;
        public const int POSITION_NONE = -2;
        public const int PositionNone = POSITION_NONE;

        internal readonly List<ViewPager> Observers = new();

        public void NotifyDataSetChanged()
        {
            foreach (var pager in Observers.ToList()) pager.DataSetChanged();
        }

        public abstract int Count { get; }
        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);
        public virtual int GetItemPosition(Java.Lang.Object @object) => POSITION_UNCHANGED;
        public abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);
        public abstract void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object);
        public virtual void FinishUpdate(ViewGroup container) { }
    }
}

namespace AndroidX.Fragment.App
{
    [Register("androidx/fragment/app/FragmentStatePagerAdapter", DoNotGenerateAcw = true)]
    public abstract class FragmentStatePagerAdapter : PagerAdapter
    {
        public const int BehaviorResumeOnlyCurrentFragment = 1;

        readonly FragmentManager fragmentManager;
        FragmentTransaction? transaction;

        protected FragmentStatePagerAdapter(FragmentManager fm, int behavior) { fragmentManager = fm; }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            if (container.Id == -1) throw new InvalidOperationException($"ViewPager with adapter {this} requires a view id");
            var fragment = GetItem(position);
            (transaction ??= fragmentManager.BeginTransaction()).Add(container.Id, fragment);
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            (transaction ??= fragmentManager.BeginTransaction()).Remove((Fragment)@object);
        }

        public override void FinishUpdate(ViewGroup container)
        {
            var t = transaction;
            transaction = null;
            t?.CommitNowAllowingStateLoss();
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
    }
}
