/*
 * Holds the status tabs and the selected tab for the tab strip, refreshes the given adapter after
 * each change and reports manual selections through applyAction.
 */
using Feature.Cases.List.ViewModels;
using System;
using System.Collections.Generic;

namespace Feature.Cases.Droid.List
{
    public class StatusTabsController
    {
        private readonly Action<CaseStatusViewModel> applyAction;
        public IList<CaseStatusViewModel> Tabs { get; private set; }
        public CaseStatusViewModel SelectedTab { get; private set; }

        public StatusTabsController(Action<CaseStatusViewModel> applyAction)
        {
            this.applyAction = applyAction;
        }

        public void SetTabs(IList<CaseStatusViewModel> data, CasesStatusAdapter adapter)
        {
            Tabs = data;
            adapter.NotifyDataSetChanged();
        }

        public bool SetSelectedTab(CaseStatusViewModel targetTab, CasesStatusAdapter adapter, bool manually = true)
        {
            // Selecting the current tab again returns false with no refresh or callback. This also
            // ends the loop when a manual selection comes back through CurrentStatus.
            if (targetTab == SelectedTab)
            {
                return false;
            }
            SelectedTab = targetTab;
            adapter.NotifyDataSetChanged();
            // Only manual selections are applied; programmatic ones just refresh the strip.
            if (manually)
            {
                applyAction?.Invoke(targetTab);
            }
            return true;
        }
    }
}
