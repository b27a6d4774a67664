/*
 * Shows a non-interactive section header in the case details list, using the detail's Extra value
 * converted with ToString as the title. It does not implement IDetailViewHolder and takes no click
 * callback.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Feature.Cases.Details.Serializable;
using Feature.Cases.Details.ViewModels;

namespace Feature.Cases.Droid.Details.ViewHolders
{
    public class SectionViewHolder : RecyclerView.ViewHolder
    {
        #region Derivatives

        readonly TextView titleTextView;

        #endregion

        #region Constructors

        public SectionViewHolder(View view) : base(view)
        {
            // Header rows are not clickable, and the handler attached below has an empty body.
            view.Clickable = false;
            titleTextView = view.FindViewById<TextView>(Resource.Id.case_details_section_text_view);
            view.Click += OnItemViewClick;
        }

        #endregion

        #region Overrides

        public void Setup(CaseDetailsItemViewModel detail)
        {
            // Extra must be non-null, since ToString is called on it directly.
            titleTextView.Text = detail.Extra.ToString();
        }

        void OnItemViewClick(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
