/*
 * Feeds the horizontal status tab bar from a StatusTabsController, reading the controller's Tabs
 * and SelectedTab on every bind rather than keeping a copy. Each created view holder reports taps
 * to OnTabSelected. That handler asks the controller to change the selection and scrolls the tab
 * into view only if the controller reports a change.
 */
using System;
using System.Collections.Generic;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Feature.Cases.Droid.Integration;
using Feature.Cases.Integration;
using Feature.Cases.List.ViewModels;

namespace Feature.Cases.Droid.List
{
    public class CasesStatusAdapter : RecyclerView.Adapter
    {
        private readonly StatusTabsController dataContoller;
        private readonly RecyclerView recyclerView;

        public CasesStatusAdapter(StatusTabsController dataContoller, RecyclerView recyclerView)
        {
            this.dataContoller = dataContoller;
            this.recyclerView = recyclerView;
        }

        private IList<CaseStatusViewModel> Data
        {
            get { return dataContoller.Tabs; }
        }

        private CaseStatusViewModel SelectedTab
        {
            get { return dataContoller.SelectedTab; }
        }

        /// <summary>
        /// Reports zero tabs when the controller's Tabs is null.
        /// </summary>
        public override int ItemCount => Data?.Count ?? 0;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            CasesStatusViewHolder viewHolder = new CasesStatusViewHolder(LayoutInflater.From(parent.Context)
                .Inflate(Integration.CasesResourcesIntegrator.Instance.layout_cases_tab_host_tab_bar_item, parent, false));

            // The handler is attached once, when the holder is created; rebinding a reused holder
            // does not add a second one.
            viewHolder.ItemSelected += OnTabSelected;
            return viewHolder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            CasesStatusViewHolder viewHolder = holder as CasesStatusViewHolder;

            if (viewHolder != null)
            {
                CaseStatusViewModel viewModel = Data[position];
                // A tab is drawn as selected when its view model equals the controller's
                // SelectedTab under ==.
                bool selected = SelectedTab == viewModel;

                viewHolder.Setup(viewModel, selected);
            }
        }

        private void OnTabSelected(object sender , CaseStatusViewModel tabViewModel)
        {
            // The scroll happens only when the controller accepts the change; this adapter is
            // passed along as the second argument.
            if (dataContoller.SetSelectedTab(tabViewModel, this))
            {
                recyclerView.SmoothScrollToPosition(Data.IndexOf(tabViewModel));
            }
        }
    }
}
