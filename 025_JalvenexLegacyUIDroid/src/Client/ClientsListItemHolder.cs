/*
 * Holds one client row. It shows the client's name and, on tap, passes the tuple most recently
 * bound through Setup to ItemSelected. RecyclerView reuses holders, and the stored tuple is
 * replaced at every bind, so a tap reports the row currently displayed.
 */
using System;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Jalvenex.LegacyUI.Droid.CustomViews.GlobalUI;
using Jalvenex.Shared;
using R = _Microsoft.Android.Resource.Designer.Resource;
using Android.Widget;


namespace Jalvenex.LegacyUI.Droid.Client
{
    class ClientsListItemHolder : RecyclerView.ViewHolder
    {
        private readonly TextView titleTextView;
        private (string name, long id) viewModel;

        public Action<(string name, long id)> ItemSelected { get; set; }

        public ClientsListItemHolder(View view) : base(view)
        {
            titleTextView = view.FindViewById<TextView>(R.Id.common_item_text_view);

            view.Click += OnItemClicked;

            InitAutomationIds(view);
        }

        public void Setup((string name, long id) model)
        {
            viewModel = model;
            titleTextView.Text = model.name;
        }

        void OnItemClicked(object sender, EventArgs args)
        {
            // Nothing happens if no callback has been assigned.
            ItemSelected?.Invoke(viewModel);
        }

        void InitAutomationIds(View view)
        {
            view.ContentDescription = "text_workgroup_name";
            titleTextView.ContentDescription = "text_workgroup_selector_title";
        }
    }
}
