/*
 * Email composer for a case, shown over the comments list. It needs the case summary from the
 * two-argument constructor, and without it every lifecycle override returns early. The send menu
 * item is enabled only while the recipients field is non-empty. That is rechecked on each text
 * change and once the menu is inflated. Pressing it hides the keyboard, shows the spinner and
 * sends through the view model. Success pops this fragment off the back stack, and failure shows a
 * popup with the exception message.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.Fragment.App;
using Feature.Cases.Comments.ViewModels;
using Feature.Cases.Integration;
using Feature.Cases.List.ViewModels;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Droid.Extensions;
using _Microsoft.Android.Resource.Designer;
using Feature.Cases.Droid.Integration;

namespace Feature.Cases.Droid.Comments
{
	public class SendEmailFragment : Fragment
	{
		private readonly CaseSummaryViewModel caseSummary;
		private readonly CompositeDisposable disposables = new CompositeDisposable();
		private readonly string initialRecipients;

		private EditText recipientsEditText;
		private EditText bodyEditText;
		private SendEmailViewModel viewModel;
		private IActivityIndicator loadingIndicator;
		private IMenuItem sendEmailMenuItem;

		public SendEmailFragment()
		{
		}

		public SendEmailFragment(CaseSummaryViewModel caseSummary, string initialRecipients = null)
		{
			this.caseSummary = caseSummary;
			this.initialRecipients = initialRecipients;
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.send_email_fragment, container, false);
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			if (caseSummary == null)
			{
				return;
			}

			HasOptionsMenu = true;
			loadingIndicator = (IActivityIndicator)view.FindViewById(Resource.Id.send_email_loading_indicator);
			var toText = view.FindViewById<TextView>(Resource.Id.send_email_to_label);
			recipientsEditText = view.FindViewById<EditText>(Resource.Id.send_email_recipients_textview);
			bodyEditText = view.FindViewById<EditText>(Resource.Id.send_email_body_textview);
			toText.Text = Strings.ToColon;
			// When recipients are given, the menu check after inflation enables sending straight
			// away.
			recipientsEditText.Text = initialRecipients;
			recipientsEditText.Hint = Strings.RecipientsPlaceholder;
			bodyEditText.Hint = Strings.ComposeEmailPlaceholder;

			viewModel = CasesIntegrator.Instance.Resolve<SendEmailViewModel>(new List<Autofac.Core.Parameter>
			{
				new Autofac.NamedParameter("caseSummary", caseSummary)
			});
		}

		public override void OnResume()
		{
			base.OnResume();
			if (caseSummary == null)
			{
				return;
			}
			this.TrackScreen(viewModel);

			recipientsEditText.AfterTextChanged += OnRecipientsAfterTextChanged;
		}

		public override void OnDestroyView()
		{
			base.OnDestroyView();

			// Pairs with TrackScreen in OnResume. This runs once per view teardown, while
			// TrackScreen fires on every resume.
			this.TrackScreenClosed();
		}

		private void OnRecipientsAfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs e)
		{
			CheckIfEmailCanBeSent();
		}

		private void CheckIfEmailCanBeSent()
		{
			var canSend = !string.IsNullOrEmpty(recipientsEditText.Text);
			// The menu item exists only after OnCreateOptionsMenu. A text change before that is
			// skipped here and picked up by the call at the end of that method.
			sendEmailMenuItem?.SetEnabled(canSend);
		}
		
		public override void OnPause()
		{
			base.OnPause();
			if (caseSummary == null)
			{
				return;
			}

			recipientsEditText.AfterTextChanged -= OnRecipientsAfterTextChanged;
			// Also disposes a send still in progress, so its success and error handlers do not
			// run.
			disposables.Clear();
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			// Removes items already in the menu before this fragment's own menu is inflated into
			// it.
			if (menu != null && menu.HasVisibleItems)
			{
				menu.Clear();
			}

			base.OnCreateOptionsMenu(menu, inflater);
			inflater.Inflate(Resource.Menu.send_email_fragment_menu, menu);
			sendEmailMenuItem = menu.FindItem(Resource.Id.send_email_menu_item);
			CheckIfEmailCanBeSent();
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == Resource.Id.send_email_menu_item)
			{
				var inputMethodManager = (InputMethodManager)Context.GetSystemService(Android.Content.Context.InputMethodService);
				inputMethodManager.HideSoftInputFromWindow(View.WindowToken, 0);
				loadingIndicator.SetLoading(true, true);

				// Catch converts a failure into a single Unit, so the final Subscribe hides the
				// spinner on both paths. On success, Do has already popped the back stack.
				viewModel.Send(recipientsEditText.Text, bodyEditText.Text)
				.ObserveOn(CasesIntegrator.Instance.MainScheduler)
				.SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
				.Do(_ =>
				{
					Activity.SupportFragmentManager.PopBackStack();
				})
				.Catch<Unit, Exception>(ex =>
				{
					ShowErrorPopup(ex.Message);
					return Observable.Return(Unit.Default);
				})
				.Subscribe(_ =>
				{
					loadingIndicator.SetLoading(false, true);
				})
				.IntegratorDisposedBy(disposables);
			}

			// The base result is returned even when the send item was handled.
			return base.OnOptionsItemSelected(item);
		}

		private void ShowErrorPopup(string message)
		{
			CasesResourcesIntegrator.Instance.ShowErrorPopup(Activity, Strings.GeneralErrorTitle, message, Strings.Ok.ToUpper());
		}
	}
}
