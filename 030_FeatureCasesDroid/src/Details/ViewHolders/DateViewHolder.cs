/*
 * Binds a date property row in the case details list: title, formatted date or empty placeholder,
 * required marker and chevron. Setup expects Property.Data to be the (name, encoded date) tuple
 * that DateEditor writes, and Property stays null until Setup runs. Tapping the row hands this
 * holder to onClick, so the receiver can reach the bound Property through it. InitUIIds then sets
 * fixed content description strings on the views.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Feature.Cases.Details.Serializable;
using Feature.Cases.Details.ViewModels;
using PlatformSDK.Core.Extensions;

namespace Feature.Cases.Droid.Details.ViewHolders
{
    public class DateViewHolder : RecyclerView.ViewHolder, IDetailViewHolder
    {
        #region Derivatives

        readonly Action<IDetailViewHolder> onClick;
        readonly TextView titleTextView;
        readonly TextView dateValueTextView;
        readonly ImageView chevronView;
        readonly View requiredMarkView;

        #endregion

        #region IDetailViewHolder Implementation

        CaseDetailsItemViewModel detail;
        /// <summary>
        /// Null until Setup has bound a detail.
        /// </summary>
        public Property Property => detail?.Property;

        #endregion

        #region Constructors

        public DateViewHolder(View itemView, Action<IDetailViewHolder> onClick) : base(itemView)
        {
            this.onClick = onClick;
            titleTextView = itemView.FindViewById<TextView>(Resource.Id.case_details_date_title);
            dateValueTextView = itemView.FindViewById<TextView>(Resource.Id.case_details_date_value);
            chevronView = itemView.FindViewById<ImageView>(Resource.Id.case_details_date_icon);
            requiredMarkView = itemView.FindViewById(Resource.Id.case_details_required_mark);
            // The whole row is the click target, not just the chevron.
            itemView.Click += OnItemViewClick;
        }

        #endregion

        #region Overrides

        public void Setup(CaseDetailsItemViewModel caseDetail)
        {
            detail = caseDetail;

            var (name, dateBinary) = (Tuple<string, long?>) detail.Property.Data; // (Name, Nullable<Data>)
            string label;
            // A missing date shows Strings.EmptyDateLabel in grey_600, and a set date is drawn in
            // black_lighter. The colour is set in both branches, so a recycled holder never keeps
            // the previous row's colour.
            if (dateBinary == null)
            {
                label = Strings.EmptyDateLabel;
                dateValueTextView.SetTextColor(new Color(ContextCompat.GetColor(ItemView.Context, Resource.Color.grey_600)));
            }
            else
            {
                // The long holds DateTime.ToBinary output, which DateEditor writes, so FromBinary
                // is the right decode.
                label = DateTime.FromBinary(dateBinary.Value).ToCurrentCultureFormat();
                dateValueTextView.SetTextColor(new Color(ContextCompat.GetColor(ItemView.Context, Resource.Color.black_lighter)));
            }

            titleTextView.Text = name;
            dateValueTextView.Text = label;
            // The marker is hidden explicitly when not required, since holders are reused across
            // rows.
            requiredMarkView.Visibility = Property.Info.Required ? ViewStates.Visible : ViewStates.Gone;

            InitUIIds(caseDetail);
        }

        void InitUIIds(CaseDetailsItemViewModel caseDetail)
        {
            // Returns early when the detail carries no Property.
            if (caseDetail.Property is null)
                return;

            switch (caseDetail.Property.Info.UpdateAspect)
            {
                // Only custom date properties (SetPropertyChoice with DatePick) get the name and
                // value descriptions; other aspects leave those descriptions as they were.
                case CaseUpdateType.SetPropertyChoice:
                    if (caseDetail.Property.Info.CommandAspect == CommandAspect.DatePick)
                    {
                        titleTextView.ContentDescription = "text_custom_property_name";
                        dateValueTextView.ContentDescription = "text_custom_property_value";
                    }
                    break;
            }
            // The chevron description is set for every row that has a Property.
            chevronView.ContentDescription = "button_chevron";
        }

        void OnItemViewClick(object sender, EventArgs e)
        {
            onClick?.Invoke(this);
        }

        #endregion
    }
}
