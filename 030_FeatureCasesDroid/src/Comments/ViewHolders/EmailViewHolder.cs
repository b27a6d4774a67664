/*
 * Binds a comment view model to an email-style list row. The constructor looks up the row's child
 * views and resolves the white fill color once. Setup then fills the author, recipients, date,
 * initials and comment texts. It also gives the content area a new rounded background whose square
 * top corner depends on whether the comment is from the current user. Last, it tints the initials
 * avatar with a color looked up from the author name.
 */
namespace Feature.Cases.Droid.Comments.ViewHolders
{
    using Android.Content;
    using Android.Graphics.Drawables;
    using Android.Views;
    using Android.Widget;
    using AndroidX.Core.Content;
    using Feature.Cases.Comments.ViewModels;
    using Feature.Cases.Droid.Integration;
    using PlatformSDK.Droid.Extensions;
    using _Microsoft.Android.Resource.Designer;

    public class EmailViewHolder : GenericViewHolder<CommentViewModel>
    {
        private readonly View initialsContainer;
        private readonly View commentContentContainer;
        private readonly TextView authorTextView;
        private readonly TextView toRecipientsTextView;
        private readonly TextView recipientsTextView;
        private readonly TextView initialsTextView;
        private readonly TextView dateTextView;
        private readonly TextView commentTextView;

        /// <summary>
        /// Holds a resolved color value, not a resource id, so GradientDrawable.SetColor can use it
        /// directly for every row.
        /// </summary>
        private readonly int commentBackground;
        /// <summary>
        /// Radius in pixels for the rounded corners of the comment background.
        /// </summary>
        private readonly int commentMajorRadius = 30;
        /// <summary>
        /// Left at its default of 0, so the one corner given this radius is square.
        /// </summary>
        private readonly int commentMinorRadius;

        public EmailViewHolder(View itemView)
            : base(itemView)
        {
            this.initialsContainer = itemView.FindViewById(Resource.Id.case_email_initials_container);
            this.commentContentContainer = itemView.FindViewById(Resource.Id.case_email_inner_container);
            this.initialsTextView = itemView.FindViewById<TextView>(Resource.Id.case_email_initials_text_view);
            this.authorTextView = itemView.FindViewById<TextView>(Resource.Id.case_email_author_text_view);
            this.toRecipientsTextView = itemView.FindViewById<TextView>(Resource.Id.case_email_to_recipients_text_view);
            this.recipientsTextView = itemView.FindViewById<TextView>(Resource.Id.case_email_recipients_text_view);
            this.dateTextView = itemView.FindViewById<TextView>(Resource.Id.case_email_date_text_view);
            this.commentTextView = itemView.FindViewById<TextView>(Resource.Id.case_email_text_view);

            this.commentBackground = ContextCompat.GetColor(
                this.ItemView.Context,
                Resource.Color.white);
        }

        public override void Setup(CommentViewModel viewModel)
        {
            // The bindings below read this.ViewModel rather than the viewModel parameter.
            base.Setup(viewModel);

            this.authorTextView.Text = this.ViewModel.Author;
            this.toRecipientsTextView.Text = $"{Strings.To}:";
            this.recipientsTextView.Text = this.ViewModel.Recipients;
            this.dateTextView.Text = this.ViewModel.CreationTime;
            this.initialsTextView.Text = this.ViewModel.AuthorInitials;
            this.commentTextView.Text = this.ViewModel.CommentText;
            // Setup builds a new drawable on every call, because the square corner depends on the
            // comment being bound.
            this.commentContentContainer.Background = this.GetBackgroundDrawable();

            this.SetupAvatarColor(this.initialsContainer.Background, this.ViewModel.Author);

            this.ItemView.RequestLayout();
        }

        /// <summary>
        /// Returns a white rectangle whose corner radii come from GetCornersForItem.
        /// </summary>
        private Drawable GetBackgroundDrawable()
        {
            var shape = new GradientDrawable();
            shape.SetShape(ShapeType.Rectangle);
            shape.SetColor(this.commentBackground);
            shape.SetCornerRadii(this.GetCornersForItem());

            return shape;
        }

        /// <summary>
        /// Returns the corners as x and y radius pairs, eight values in all. For a comment from the
        /// current user this gives {30,30, 0,0, 30,30, 30,30}. For any other comment it gives {0,0,
        /// 30,30, 30,30, 30,30}.
        /// </summary>
        private float[] GetCornersForItem()
        {
            var topLeftCornerRadius = (float)this.commentMajorRadius;
            var topRightCornerRadius = (float)this.commentMajorRadius;
            var bottomRightCornerRadius = (float)this.commentMajorRadius;
            var bottomLeftCornerRadius = (float)this.commentMajorRadius;

            // Only one top corner is squared: top right for the current user's comments, top left
            // for all others.
            if (this.ViewModel.FromCurrentUser)
            {
                topRightCornerRadius = this.commentMinorRadius;
            }
            else
            {
                topLeftCornerRadius = this.commentMinorRadius;
            }

            return new[]
                   {
                       topLeftCornerRadius, topLeftCornerRadius,
                       topRightCornerRadius, topRightCornerRadius,
                       bottomLeftCornerRadius, bottomLeftCornerRadius,
                       bottomRightCornerRadius, bottomRightCornerRadius
                   };
        }

        private void SetupAvatarColor(Drawable background, string displayName)
        {
            // Assumes the initials container's background is a GradientDrawable; any other
            // drawable type throws InvalidCastException. It is mutated first, so SetColor does
            // not reach other rows that share the drawable.
            var drawable = (GradientDrawable)background.Mutate();

            // This looks up a color resource id for the author name, and Context.GetColor turns
            // that id into a color value.
            var resourceId = CasesResourcesIntegrator.Instance.GetColorResourceId(displayName, false);
            var color = this.ItemView.Context.GetColor(resourceId);
            drawable.SetColor(color);
        }
    }
}
