// Stand-in for AndroidX.Fragment's FragmentPagerAdapter: like FragmentStatePagerAdapter, each page is
// the fragment GetItem makes, added to the given fragment manager in the pager under the tag
// "android:switcher:<pager id>:<position>"; a page made again reuses the fragment still added there.
using Android.Views;
using AndroidX.ViewPager.Widget;

namespace AndroidX.Fragment.App
{
    [Android.Runtime.Register("androidx/fragment/app/FragmentPagerAdapter", DoNotGenerateAcw = true)]
    public abstract class FragmentPagerAdapter : PagerAdapter
    {
        public const int BehaviorResumeOnlyCurrentFragment = 1;

        readonly FragmentManager fragmentManager;
        FragmentTransaction? transaction;

        protected FragmentPagerAdapter(FragmentManager fm, int behavior) { fragmentManager = fm; }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            if (container.Id == -1) throw new InvalidOperationException($"ViewPager with adapter {this} requires a view id");
            var tag = $"android:switcher:{container.Id}:{position}";
            if (fragmentManager.FindFragmentByTag(tag) is { } existing) return existing;
            var fragment = GetItem(position);
            (transaction ??= fragmentManager.BeginTransaction()).Add(container.Id, fragment, tag);
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) =>
            (transaction ??= fragmentManager.BeginTransaction()).Remove((Fragment)@object);

        public override void FinishUpdate(ViewGroup container)
        {
            var t = transaction;
            transaction = null;
            t?.CommitNowAllowingStateLoss();
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
    }
}
