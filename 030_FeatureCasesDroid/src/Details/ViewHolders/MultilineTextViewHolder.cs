/*
 * Binds a title-and-body text row in the case details list from a Property whose Data is the
 * (title, body, hideTitle) tuple that TextEditor also writes. Empty parts are collapsed rather
 * than shown blank, and the required marker follows Property.Info.Required. A tap forwards this
 * holder to the optional onClick callback. InitUIIds runs last, so its fixed content descriptions
 * can replace the title-based one set during binding.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Feature.Cases.Details.Serializable;
using Feature.Cases.Details.ViewModels;

namespace Feature.Cases.Droid.Details.ViewHolders
{
    public class MultilineTextViewHolder : RecyclerView.ViewHolder, IDetailViewHolder
    {
        #region Derivatives

        readonly Action<IDetailViewHolder> onClick;
        readonly TextView titleTextView;
        readonly TextView bodyTextView;
        readonly ImageView chevronView;
        readonly View requiredMarkView;

        CaseDetailsItemViewModel itemModel;

        #endregion

        #region Getters

        public Property Property => itemModel?.Property;

        #endregion

        #region Constructors

        /// <summary>
        /// onClick may be left null, and taps then do nothing.
        /// </summary>
        public MultilineTextViewHolder(View view, Action<IDetailViewHolder> onClick = null) : base(view)
        {
            this.onClick = onClick;
            titleTextView = view.FindViewById<TextView>(Resource.Id.case_details_multiline_title_text_view);
            bodyTextView = view.FindViewById<TextView>(Resource.Id.case_details_multiline_body_text_view);
            chevronView = view.FindViewById<ImageView>(Resource.Id.case_details_multiline_chevron);
            requiredMarkView = view.FindViewById(Resource.Id.case_details_required_mark);

            // Marks the row clickable so taps reach OnItemViewClick.
            view.Clickable = true;
            view.Click += OnItemViewClick;
        }

        #endregion

        #region Overrides

        public void Setup(CaseDetailsItemViewModel model)
        {
            itemModel = model;

            var (title, body, hideTitle) = (Tuple<string, string, bool>) Property.Data;

            titleTextView.Text = title;
            // Each title gets its own description; for example, title "Notes" gives
            // "textview_multiline_title_Notes". InitUIIds may overwrite it.
            titleTextView.ContentDescription = "textview_multiline_title_" + title;

            // The title is Gone when hideTitle is true or the title is null or empty. For example,
            // ("", "text", false) shows only the body.
            titleTextView.Visibility = hideTitle || string.IsNullOrEmpty(title) ? ViewStates.Gone : ViewStates.Visible;
            bodyTextView.Text = body;
            // The body also hides when null or empty, so a row can show only its title.
            bodyTextView.Visibility = string.IsNullOrEmpty(body) ? ViewStates.Gone : ViewStates.Visible;

            requiredMarkView.Visibility = Property.Info.Required ? ViewStates.Visible : ViewStates.Gone;

            InitUIIds(model);
        }

        void InitUIIds(CaseDetailsItemViewModel model)
        {
            if (model.Property is null)
                return;

            // Custom text properties (SetPropertyChoice with TextEdit) replace the title
            // description, and description rows label both title and body. Other aspects keep the
            // per-title description.
            switch (model.Property.Info.UpdateAspect)
            {
                case CaseUpdateType.SetPropertyChoice:
                    if (model.Property.Info.CommandAspect == CommandAspect.TextEdit)
                        titleTextView.ContentDescription = "text_custom_property_name";
                    break;
                case CaseUpdateType.SetCaseDescription:
                    titleTextView.ContentDescription = "text_description_label";
                    bodyTextView.ContentDescription = "text_description_field";
                    break;
            }

            chevronView.ContentDescription = "button_chevron";
        }

        void OnItemViewClick(object sender, EventArgs e)
        {
            onClick?.Invoke(this);
        }

        #endregion
    }
}
