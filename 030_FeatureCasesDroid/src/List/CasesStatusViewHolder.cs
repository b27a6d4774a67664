/*
 * Binds one status tab's title and case count, and reflects its selected state on the item view
 * and the title. Setup records the view model, so a later click reports the tab that was last
 * bound to the holder.
 */
using System;
using Android.Widget;
using Feature.Cases.Integration;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Feature.Cases.Droid.Integration;
using Feature.Cases.List.ViewModels;
using PlatformSDK.Droid;

namespace Feature.Cases.Droid.List
{
    public class CasesStatusViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// A public delegate field rather than an event, so any holder of a reference can assign or
        /// invoke it; the adapter adds its handler.
        /// </summary>
        public EventHandler<CaseStatusViewModel> ItemSelected;

        public TextView TitleTextView { get; }
        public TextView CountTextView { get; }
        public CaseStatusViewModel ViewModel { get; private set; }

        public CasesStatusViewHolder(View itemView) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Integration.CasesResourcesIntegrator.Instance.id_cases_tab_host_action_bar_item_title_tv);
            CountTextView = itemView.FindViewById<TextView>(Integration.CasesResourcesIntegrator.Instance.id_cases_tab_host_action_bar_item_count_tv);
            // The click reports the ViewModel current at click time, which is null if Setup has
            // not yet run.
            itemView.Click += (sender, e) => ItemSelected?.Invoke(sender, ViewModel);
        }

        public void Setup(CaseStatusViewModel viewModel, bool selected)
        {
            ViewModel = viewModel;
            // The title is shown in upper case, and a null DisplayName throws here.
            TitleTextView.Text = viewModel.DisplayName.ToUpper();
            CountTextView.Text = (viewModel.NumCases.ToString());

            SetSelected(selected);
        }

        public void SetSelected(bool selected)
        {
            // Both the item view and the title get the selected flag, so either can use
            // selected-state styling.
            ItemView.Selected = selected;
            TitleTextView.Selected = selected;
        }
    }
}
