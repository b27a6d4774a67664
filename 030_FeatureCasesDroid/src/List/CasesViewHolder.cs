/*
 * Holds the views of one case row in the list, looking each up by the integrator's resource ids,
 * and turns a tap on the row into a call of the supplied callback with the row's current view
 * model. The constructor only finds the views and hooks the click; it fills none of them.
 * Populating them and setting ViewModel is left to whoever binds the holder.
 */
using System;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Feature.Cases.Droid.Integration;
using Feature.Cases.List.ViewModels;
using PlatformSDK.Droid;

namespace Feature.Cases.Droid.List
{
    public class CasesViewHolder : RecyclerView.ViewHolder
    {
        private readonly Action<CaseSummaryViewModel> itemSelected;

        public TextView TitleTextView { get; }
        public TextView BodyTextView { get; }
        public TextView PriorityTextView { get; }
        public ImageView DueIconView { get; }
        public TextView DueTextView { get; }
        public TextView CreatedTextView { get; }
        /// <summary>
        /// Publicly settable, and a tap reports whatever value is set at that moment, possibly
        /// null.
        /// </summary>
        public CaseSummaryViewModel ViewModel { get; set; }

        public CasesViewHolder(View itemView, Action<CaseSummaryViewModel> itemSelected) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Integration.CasesResourcesIntegrator.Instance.id_cases_tab_section_list_item_title_tv);
            BodyTextView = itemView.FindViewById<TextView>(Integration.CasesResourcesIntegrator.Instance.id_cases_tab_section_list_item_body_tv);
            PriorityTextView = itemView.FindViewById<TextView>(Integration.CasesResourcesIntegrator.Instance.id_cases_tab_section_list_item_priority_tv);
            DueIconView = itemView.FindViewById<ImageView>(Integration.CasesResourcesIntegrator.Instance.id_cases_tab_section_list_item_pasdue_iv);
            DueTextView = itemView.FindViewById<TextView>(Integration.CasesResourcesIntegrator.Instance.id_cases_tab_section_list_item_due_tv);
            CreatedTextView = itemView.FindViewById<TextView>(Integration.CasesResourcesIntegrator.Instance.id_cases_tab_section_list_item_created_tv);
            this.itemSelected = itemSelected;

            // The row is made clickable explicitly so it receives the Click event wired below.
            itemView.Clickable = true;
            itemView.Click += OnItemViewClick;
        }

        private void OnItemViewClick(object sender, EventArgs e)
        {
            // A null callback makes taps do nothing.
            itemSelected?.Invoke(ViewModel);
        }
    }
}
