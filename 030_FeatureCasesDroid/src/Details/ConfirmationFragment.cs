/*
 * Shows a full-screen confirmation with a title, subtitle, image and one confirm button that runs
 * the callback given to the constructor. The Set methods only store values and OnViewCreated
 * copies them into the views, so they must be called before the view is created, as
 * CaseDetailsFragment does before committing. The click handler is attached in OnStart and removed
 * in OnStop, so it is live only while the fragment is started.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Feature.Cases.Droid.Integration;
using PlatformSDK.Droid.Extensions;

namespace Feature.Cases.Droid.Details;

public class ConfirmationFragment : Fragment
{
	private Button confirmButton;

	private string title;
	private string subtitle;
	private int imageResource;
	private string confirmButtonText;
	private readonly Action onConfirmed;

	public ConfirmationFragment(Action onConfirmed = null)
	{
		this.onConfirmed = onConfirmed;
	}

	private int TitleId => CasesResourcesIntegrator.Instance.id_cases_detail_resolve_title_tv;
	private int SubtitleId => CasesResourcesIntegrator.Instance.id_cases_detail_resolve_subtitle_tv;
	private int ImageId => CasesResourcesIntegrator.Instance.id_cases_detail_resolve_image_iv;
	private int ConfirmBtnId => CasesResourcesIntegrator.Instance.id_cases_detail_resolve_confirm_btn;
	private int DeclineBtnId => CasesResourcesIntegrator.Instance.id_cases_detail_resolve_decline_btn;

	public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
	{
		return inflater.Inflate(CasesResourcesIntegrator.Instance.layout_cases_detail_resolve_fragment,
			container, false);
	}

	public override void OnViewCreated(View view, Bundle savedInstanceState)
	{
		base.OnViewCreated(view, savedInstanceState);

		var title = view.FindViewById<TextView>(TitleId);
		var subtitle = view.FindViewById<TextView>(SubtitleId);
		var image = view.FindViewById<ImageView>(ImageId);
		confirmButton = view.FindViewById<Button>(ConfirmBtnId);
		var declineButton = view.FindViewById<Button>(DeclineBtnId);

		title.Text = this.title;
		subtitle.Text = this.subtitle;
		image.SetImageResource(imageResource);
		confirmButton.Text = confirmButtonText;
		// Only the confirm action is offered, because the decline button is always hidden.
		declineButton.Visibility = ViewStates.Gone;
	}

	public override void OnStart()
	{
		base.OnStart();
		confirmButton.Click += OnCofirmed;
	}

	public override void OnResume()
	{
		base.OnResume();
		this.TrackScreen("CaseConfirmation");
	}

	public override void OnStop()
	{
		base.OnStop();
		if (Activity is AppCompatActivity activity)
		{
			// Shows the support action bar again on the way out, if the activity has one.
			activity.SupportActionBar?.Show();
		}
		confirmButton.Click -= OnCofirmed;
	}

	public void SetTitle(string title)
	{
		this.title = title;
	}

	public void SetSubtitle(string subtitle)
	{
		this.subtitle = subtitle;
	}

	public void SetImage(int imageResource)
	{
		this.imageResource = imageResource;
	}

	public void SetConfirmButtonText(string text)
	{
		confirmButtonText = text;
	}

	private void OnCofirmed(object sender, EventArgs e)
	{
		// If no callback was given, pressing confirm does nothing.
		onConfirmed?.Invoke();
	}
}
