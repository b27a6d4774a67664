/*
 * Supplies one CasesSection page per case list, paired by position with its status, and rebuilds
 * every page whenever UpdateData swaps in new lists.
 */
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Feature.Cases.List.ViewModels;
using System.Collections.Generic;
using Java.Lang;

namespace Feature.Cases.Droid.List
{
    public class CasesPagerAdapter : FragmentStatePagerAdapter
    {
        private List<CaseListViewModel> caseLists;
        private List<CaseStatusViewModel> caseStatuses;

        /// <summary>
        /// With BehaviorResumeOnlyCurrentFragment only the visible page reaches the resumed state;
        /// neighbouring pages stay started.
        /// </summary>
        public CasesPagerAdapter(FragmentManager fragmentManager, List<CaseListViewModel> caseLists, List<CaseStatusViewModel> caseStatuses) : base(fragmentManager, BehaviorResumeOnlyCurrentFragment)
        {
            this.caseLists = caseLists;
            this.caseStatuses = caseStatuses;
        }

        public void UpdateData(List<CaseListViewModel> caseLists, List<CaseStatusViewModel> caseStatuses)
        {
            this.caseLists = caseLists;
            this.caseStatuses = caseStatuses;
            NotifyDataSetChanged();
        }

        public override int Count
        {
            get
            { 
                // The page count follows the case lists alone; null lists give zero pages.
                return caseLists?.Count ?? 0; 
            }
        }

        public override Fragment GetItem(int position)
        {
            var caseListViewModel = caseLists[position];
            // Statuses may be reset (null) while the previous lists are still shown, e.g. on returning
            // to the list; the section then has no status name.
            var caseStatusViewModel = caseStatuses?[position];
            return CasesSection.NewInstance(caseListViewModel, caseStatusViewModel);
        }

        public override int GetItemPosition(Java.Lang.Object @object)
        {
            // PositionNone tells the pager that no existing page survives, so the
            // NotifyDataSetChanged in UpdateData recreates all sections from the new data.
            return PositionNone;
        }
    }
}
