/*
 * Supplies the three pages of the case detail pager. Each page's fragment is created on its first
 * request and cached in the tab list shared with the container fragment, where every entry pairs a
 * tab button with its page. Position 0 is details, 1 is comments and 2 is history, so the list's
 * order must follow that order.
 */
using AndroidX.Fragment.App;
using Feature.Cases.List.ViewModels;

namespace Feature.Cases.Droid.Details
{
    public class CaseDetailContainerAdapter : FragmentPagerAdapter
    {
        readonly CaseSummaryViewModel summaryViewModel;
        readonly List<KeyValuePair<Android.Widget.Button, Fragment>> tabsWithSections;

        public CaseDetailContainerAdapter(FragmentManager fragmentManager, CaseSummaryViewModel summaryViewModel, List<KeyValuePair<Android.Widget.Button, Fragment>> tabsWithSections) : base(fragmentManager, BehaviorResumeOnlyCurrentFragment)
        {
            this.summaryViewModel = summaryViewModel;
            this.tabsWithSections = tabsWithSections;
        }

        /// <summary>
        /// Fixed at three to match the switch in GetItem, so the shared list must already hold at
        /// least three entries.
        /// </summary>
        public override int Count => 3;

        public override Fragment GetItem(int position)
        {
            var (_, oldFragment) = tabsWithSections[position];

            // Only an empty slot builds a fragment, and later requests for that position return
            // the cached one.
            if (oldFragment == null)
            {
                Fragment newFragment = position switch
                {
                    0 => CaseDetailsFragment.NewInstance(summaryViewModel),
                    1 => Comments.CommentsFragment.NewInstance(summaryViewModel),
                    2 => CaseDetailHistoryFragment.NewInstance(summaryViewModel.CaseId),
                    _ => throw new Exception("Cannot locate target fragment"),

                };

                // KeyValuePair is immutable, so the entry is replaced with the same button and the
                // new fragment.
                tabsWithSections[position] = new KeyValuePair<Android.Widget.Button, Fragment>(tabsWithSections[position].Key, newFragment);
            }

            return tabsWithSections[position].Value;
        }
    }
}
