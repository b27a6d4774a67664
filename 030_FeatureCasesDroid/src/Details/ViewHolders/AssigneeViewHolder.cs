/*
 * Binds a case-details row that shows who the case is assigned to, and reports taps on that row.
 * Setup reads the property's data as a user: when there is one it shows initials, name and email,
 * and hides an empty email; when it is null it shows the unassigned label and its initials. The
 * avatar circle is tinted with a color chosen from the name and the unassigned flag. A tap hands
 * the holder itself to the callback, which reads Property to learn which row was tapped.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Feature.Cases.Details.ViewModels;
using Feature.Cases.Droid.Integration;
using Feature.Cases.Details.Serializable;
using PlatformSDK.Core.Extensions;
using Feature.Cases.User.Serializable;

namespace Feature.Cases.Droid.Details.ViewHolders;

public class AssigneeViewHolder : RecyclerView.ViewHolder, IDetailViewHolder
{
	private readonly TextView initialsTextView;
	private readonly TextView nameTextView;
	private readonly TextView emailTextView;
	private readonly FrameLayout initialsContainer;
	private readonly ImageView chevronView;

	private readonly Action<IDetailViewHolder> onClick;

	/// <summary>
	/// Replaced on each Setup, because recycled holders are rebound to other rows. Property reads
	/// through this field and is null before the first Setup.
	/// </summary>
	private CaseDetailsItemViewModel detail;

	public AssigneeViewHolder(View view, Action<IDetailViewHolder> onClick) : base(view)
	{
		initialsContainer = view.FindViewById<FrameLayout>(Resource.Id.case_details_assignee_initials_view);
		initialsTextView = view.FindViewById<TextView>(Resource.Id.case_details_assignee_initials_text_view);
		nameTextView = view.FindViewById<TextView>(Resource.Id.case_details_assignee_name_text_view);
		emailTextView = view.FindViewById<TextView>(Resource.Id.case_details_assignee_email_text_view);
		chevronView = view.FindViewById<ImageView>(Resource.Id.case_details_assignee_chevron);

		// Attached once per holder, and because detail is read at click time, the callback sees
		// whichever row is currently bound.
		view.Click += OnItemViewClick;
		this.onClick = onClick;
	}

	public Property Property => detail?.Property;

	public void Setup(CaseDetailsItemViewModel detail)
	{
		this.detail = detail;
		// The chevron is hidden for view-only properties and shown for all others.
		chevronView.Visibility = detail.Property.Info.UpdateAspect.IsViewOnly() ? ViewStates.Gone : ViewStates.Visible;
		// A null value means nobody is assigned.
		var user = (UserDto)detail.Property.Data;
		if (user != null)
		{
			initialsTextView.Text = user.DisplayName?.GetInitials();
			nameTextView.Text = user.DisplayName;
			emailTextView.Text = user.Email;
			emailTextView.Visibility = String.IsNullOrEmpty(user.Email) ? ViewStates.Gone : ViewStates.Visible;
			SetupAvatarColor(user.DisplayName, false);
		}
		else
		{
			initialsTextView.Text = Strings.Unassigned.GetInitials();
			nameTextView.Text = Strings.Unassigned;
			emailTextView.Text = String.Empty;
			emailTextView.Visibility = ViewStates.Gone;
			SetupAvatarColor(Strings.Unassigned, true);
		}
		
		InitUIIds(detail);
	}

	private void InitUIIds(CaseDetailsItemViewModel caseDetail)
	{
		if (caseDetail.Property is not null)
		{
			if (caseDetail.Property.Info.UpdateAspect == CaseUpdateType.Assign)
			{
				nameTextView.ContentDescription = "text_assignee_name";
				emailTextView.ContentDescription = "text_assignee_email";
				initialsTextView.ContentDescription = "text_assignee_initials";
				chevronView.ContentDescription = "button_chevron";
			}

			chevronView.ContentDescription = "button_chevron";
		}
	}

	private void OnItemViewClick(object sender, EventArgs e)
	{
		onClick?.Invoke(this);
	}

	private void SetupAvatarColor(string displayName, bool unassigned)
	{
		// Mutate gives this view its own drawable state, so setting the color does not tint other
		// views that share the same background resource. The cast requires the background to be a
		// GradientDrawable.
		var backgroundDrawable = (GradientDrawable)initialsContainer.Background.Mutate();
		var colorResourceId = CasesResourcesIntegrator.Instance.GetColorResourceId(displayName, unassigned);
		var color = ItemView.Context.GetColor(colorResourceId);
		backgroundDrawable.SetColor(color);
	}
}
