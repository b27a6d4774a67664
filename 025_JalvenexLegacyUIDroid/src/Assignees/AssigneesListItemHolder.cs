/*
 * Binds one assignee row: it caches its child views once and fills them from a
 * CaseAssigneeItemViewModel in Setup. Setup shows the check mark for selected items and tints the
 * avatar background with a color derived from the name. Clicks forward the most recently bound
 * model through ItemSelected.
 */
using System;
using Android.Graphics.Drawables;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using Feature.Cases.Assignees.ViewModels;
using _Microsoft.Android.Resource.Designer;
using Jalvenex.LegacyUI.Droid.Utils;

namespace Jalvenex.LegacyUI.Droid.Assignees
{
    internal class AssigneesListItemHolder : RecyclerView.ViewHolder
    {
        private readonly TextView avatarTextView;
        private readonly TextView nameTextView;
        private readonly TextView emailTextView;
        private readonly ImageView checkMarkImageView;
        /// <summary>
        /// The last model passed to Setup; a click before any Setup sends null.
        /// </summary>
        private CaseAssigneeItemViewModel viewModel;

        public Action<CaseAssigneeItemViewModel> ItemSelected { get; set; }

        public AssigneesListItemHolder(View view) : base(view)
        {
            avatarTextView = view.FindViewById<TextView>(Resource.Id.assignees_list_avatar_view);
            nameTextView = view.FindViewById<TextView>(Resource.Id.assignees_list_name_tv);
            emailTextView = view.FindViewById<TextView>(Resource.Id.assignees_list_email_tv);
            checkMarkImageView = view.FindViewById<ImageView>(Resource.Id.assignees_list_checked_mark);

            // Subscribed once per holder, so rebinding through Setup only swaps viewModel and
            // never adds handlers.
            view.Click += OnItemClicked;
        }

        public void Setup(CaseAssigneeItemViewModel model)
        {
            this.viewModel = model;

            avatarTextView.Text = model.Initials;
            nameTextView.Text = model.Name;
            emailTextView.Text = model.Email;
            // Invisible rather than Gone keeps the check mark's space, so rows keep the same
            // layout whether selected or not.
            checkMarkImageView.Visibility = model.IsSelected ? ViewStates.Visible : ViewStates.Invisible;

            // Mutate gives this view its own drawable state, so recoloring one avatar does not
            // recolor others sharing the drawable; the cast requires the background to be a
            // GradientDrawable.
            GradientDrawable avatarBackground = (GradientDrawable)avatarTextView.Background.Mutate();
            var colorId = AvatarColorUtility.GetColorId(model.Name);
            
            // The color resource id chosen from the name is resolved through the context and cast
            // to int for SetColor.
            var color = (int)this.ItemView.Context.GetColor(colorId);
            avatarBackground.SetColor(color);
        }

        private void OnItemClicked(object sender, EventArgs args)
        {
            this.ItemSelected?.Invoke(viewModel);
        }
    }
}
