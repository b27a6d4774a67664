/*
 * Binds one comment row with its author, date, initials and text, a rounded grey bubble, and an
 * avatar color chosen from the author's name. Every Setup call builds a new bubble drawable, so a
 * recycled row never keeps the previous comment's corner shape.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Feature.Cases.Comments.ViewModels;
using Feature.Cases.Droid.Integration;
using _Microsoft.Android.Resource.Designer;
using PlatformSDK.Droid.Extensions;

namespace Feature.Cases.Droid.Comments.ViewHolders
{
	public class CommentViewHolder : GenericViewHolder<CommentViewModel>
	{
		private readonly View initialsContainer;
		private readonly View commentContentContainer;
		private readonly TextView authorTextView;
		private readonly TextView initialsTextView;
		private readonly TextView dateTextView;
		private readonly TextView commentTextView;
		/// <summary>
		/// Radius in pixels for the bubble's rounded corners.
		/// </summary>
		private readonly int commentMajorRadius = 30;

		private readonly int commentBackground;
		private readonly int commentMinorRadius;

		public CommentViewHolder(View itemView) : base(itemView)
		{
			initialsContainer = itemView.FindViewById(Resource.Id.case_comment_initials_container);
			commentContentContainer = itemView.FindViewById(Resource.Id.case_comment_inner_container);
			initialsTextView = itemView.FindViewById<TextView>(Resource.Id.case_comment_initials_text_view);
			authorTextView = itemView.FindViewById<TextView>(Resource.Id.case_comment_author_text_view);
			dateTextView = itemView.FindViewById<TextView>(Resource.Id.case_comment_date_text_view);
			commentTextView = itemView.FindViewById<TextView>(Resource.Id.case_comment_text_view);
			// The bubble color is resolved once per holder and reused on every bind.
			commentBackground = ContextCompat.GetColor(ItemView.Context, Resource.Color.grey_200);
		}

		public override void Setup(CommentViewModel viewModel)
		{
			base.Setup(viewModel);

			authorTextView.Text = ViewModel.Author;
			dateTextView.Text = ViewModel.CreationTime;
			initialsTextView.Text = ViewModel.AuthorInitials;
			commentTextView.Text = ViewModel.CommentText;

			commentContentContainer.Background = GetBackgroundDrawable();
			SetupAvatarColor(initialsContainer.Background, ViewModel.Author);
			// Asks for a new measure pass so the row fits the newly bound text.
			ItemView.RequestLayout();
		}

		private Drawable GetBackgroundDrawable()
		{
			var drawable = new GradientDrawable();
			drawable.SetShape(ShapeType.Rectangle);
			drawable.SetColor(commentBackground);
			drawable.SetCornerRadii(GetCornersForItem());

			return drawable;
		}

		private float[] GetCornersForItem()
		{
			float topLeft = commentMajorRadius;
			float topRight = commentMajorRadius;
			float bottomRight = commentMajorRadius;
			float bottomLeft = commentMajorRadius;

			// Comments from the current user get the minor radius on the top-right corner, and all
			// others get it on the top-left.
			if (ViewModel.FromCurrentUser)
			{
				topRight = commentMinorRadius;
			}
			else
			{
				topLeft = commentMinorRadius;
			}

			// Each radius appears twice because GradientDrawable takes an x and a y radius per
			// corner.
			return new[] { topLeft, topLeft, topRight, topRight, bottomLeft, bottomLeft, bottomRight, bottomRight };
		}

		private void SetupAvatarColor(Drawable background, string displayName)
		{
			// Mutate gives this row's avatar background its own state, so setting the color does
			// not change other rows inflated from the same resource.
			var colorDrawable = (GradientDrawable)background.Mutate();
			// The integrator picks a color resource id from the display name, and GetColor then
			// resolves it to a color value.
			var availableColor = CasesResourcesIntegrator.Instance.GetColorResourceId(
				unassigned: false,
				name: displayName
			);
			var resolvedColor = ItemView.Context.GetColor(availableColor);

			colorDrawable.SetColor(resolvedColor);
		}
	}
}
