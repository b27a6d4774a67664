/*
 * Binds a tappable link row in the case details list. The title is always
 * Strings.DetailsViewResponse, whatever the property holds. A tap passes this holder to onClick so
 * the bound Property can be read. Content descriptions are set only for ViewUserResponse rows.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Feature.Cases.Details.ViewModels;

namespace Feature.Cases.Droid.Details.ViewHolders
{
    public class LinkViewHolder : RecyclerView.ViewHolder, IDetailViewHolder
    {
        #region Derivatives

        readonly TextView titleTextView;
        readonly ImageView chevronView;

        private CaseDetailsItemViewModel detail;
        readonly Action<IDetailViewHolder> onClick;

        #endregion

        #region Getters

        /// <summary>
        /// Null until Setup runs.
        /// </summary>
        public Property Property => detail?.Property;
        
        #endregion

        #region Constructors

        public LinkViewHolder(View view, Action<IDetailViewHolder> onClick) : base(view)
        {
            titleTextView = view.FindViewById<TextView>(Resource.Id.case_details_link_text_view);
            chevronView = view.FindViewById<ImageView>(Resource.Id.case_details_link_chevron);
            this.onClick = onClick;
            view.Click += OnItemViewClick;
        }

        #endregion

        #region Interface implementation

        public void Setup(CaseDetailsItemViewModel detail)
        {
            this.detail = detail;
            // The title ignores Property.Data entirely.
            titleTextView.Text = Strings.DetailsViewResponse;
            InitUIIds(detail);
        }

        void InitUIIds(CaseDetailsItemViewModel detail)
        {
            if (detail.Property is null)
                return;

            // Other command aspects leave the title and chevron descriptions unset.
            if (detail.Property.Info.CommandAspect == CommandAspect.ViewUserResponse)
            {
                titleTextView.ContentDescription = "button_view_response";
                chevronView.ContentDescription = "button_chevron";
            }
        }


        void OnItemViewClick(object sender, EventArgs e)
        {
            onClick?.Invoke(this);
        }

        #endregion
    }
}
