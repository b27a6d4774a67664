/*
 * Binds a single-line label and value row in the case details list, used for selectable options
 * and for read-only case and contact fields. Property.Data must be the (name, id, text) tuple that
 * SingleSelectEditor writes, and the id is not shown. The chevron is hidden for view-only update
 * aspects, and a tap passes this holder to the optional onClick callback. InitUIIds runs after
 * binding so its fixed content descriptions can replace the name-based label description.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Feature.Cases.Details.Serializable;
using Feature.Cases.Details.ViewModels;

namespace Feature.Cases.Droid.Details.ViewHolders
{
    public class SingleLineTextViewHolder : RecyclerView.ViewHolder, IDetailViewHolder
    {
        #region Derivatives

        readonly Action<IDetailViewHolder> onClick;
        readonly TextView textView;
        readonly TextView detailTextView;
        readonly ImageView chevronView;
        readonly View requiredMarkView;
        CaseDetailsItemViewModel itemModel;

        #endregion

        #region Constructors

        public SingleLineTextViewHolder(View view, Action<IDetailViewHolder> onClick = null) : base(view)
        {
            textView = view.FindViewById<TextView>(Resource.Id.case_details_single_select_text_view);
            detailTextView = view.FindViewById<TextView>(Resource.Id.case_details_single_select_text_detail_view);
            chevronView = view.FindViewById<ImageView>(Resource.Id.case_details_single_select_accessory_image);
            requiredMarkView = view.FindViewById(Resource.Id.case_details_required_mark);
            view.Click += OnItemViewClick;
            this.onClick = onClick;
        }
        
        #endregion
        
        #region IDetailViewHolder implementation

        /// <summary>
        /// Null until Setup has run.
        /// </summary>
        public Property Property => itemModel?.Property;

        public void Setup(CaseDetailsItemViewModel model)
        {
            itemModel = model;
            // Only the name and display text are shown; the id stays in the tuple for the editor.
            var (name, _, value) = (Tuple<string, long, string>) itemModel.Property.Data;
            textView.Text = name;
            // For example, name "Priority" gives "textview_singleline_label_Priority". InitUIIds
            // replaces it for status, priority, case id and custom single-select rows.
            textView.ContentDescription = "textview_singleline_label_" + name;

            detailTextView.Text = value;
            requiredMarkView.Visibility = Property.Info.Required ? ViewStates.Visible : ViewStates.Gone;
            // View-only aspects hide the chevron. It is set explicitly both ways because holders
            // are recycled.
            chevronView.Visibility = model.Property.Info.UpdateAspect.IsViewOnly()
                ? ViewStates.Gone
                : ViewStates.Visible;

            InitUIIds(model);
        }

        void InitUIIds(CaseDetailsItemViewModel model)
        {
            if (model.Property is null)
                return;

            // Labelled rows get label and field descriptions. Contact rows (first name through
            // business) describe only the value, so the label keeps its name-based description.
            switch (model.Property.Info.UpdateAspect)
            {
                case CaseUpdateType.SetPropertyChoice:
                    if (model.Property.Info.CommandAspect == CommandAspect.SingleSelect)
                    {
                        textView.ContentDescription = "text_custom_property_name";
                        detailTextView.ContentDescription = "text_custom_property_value";
                    }

                    break;
                case CaseUpdateType.SetCaseStatus:
                    textView.ContentDescription = "text_status_label";
                    detailTextView.ContentDescription = "text_status_field";
                    break;
                case CaseUpdateType.ChangePriority:
                    textView.ContentDescription = "text_priority_label";
                    detailTextView.ContentDescription = "text_priority_field";
                    break;
                case CaseUpdateType.ViewCaseId:
                    textView.ContentDescription = "text_case_id_label";
                    detailTextView.ContentDescription = "text_case_id_field";
                    break;
                case CaseUpdateType.ViewFirstName:
                    detailTextView.ContentDescription = "text_contact_first_name";
                    break;
                case CaseUpdateType.ViewLastName:
                    detailTextView.ContentDescription = "text_contact_last_name";
                    break;
                case CaseUpdateType.ViewEmail:
                    detailTextView.ContentDescription = "text_contact_email";
                    break;
                case CaseUpdateType.ViewPhone:
                    detailTextView.ContentDescription = "text_contact_phone";
                    break;
                case CaseUpdateType.ViewBusiness:
                    detailTextView.ContentDescription = "text_contact_business";
                    break;
            }

            // Every row with a Property describes its chevron, even when the chevron is hidden.
            chevronView.ContentDescription = "button_chevron";
        }

        #endregion

        /// <summary>
        /// Forwards the tap to onClick, if one was given.
        /// </summary>
        void OnItemViewClick(object sender, EventArgs e)
        {
            onClick?.Invoke(this);
        }
    }
}
