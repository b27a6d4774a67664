/*
 * Shows the details of one case as a list, lets the user edit fields, run actions such as dialing
 * or emailing, and close the case. NewInstance supplies a summary whose case id is used on the
 * first view creation to resolve a CaseDetailsViewModel with an editor factory, which is then
 * reloaded. While resumed, the fragment subscribes to the view model's details, push error, fetch
 * error and loading streams and switches between loading, content and error groups or shows inline
 * notices and error screens; OnPause drops those subscriptions. Row taps come back through the
 * adapter to OnClick, which either edits the property or runs its action.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Transitions;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Autofac;
using Autofac.Core;
using Feature.Cases.Details.ViewModels;
using Feature.Cases.Details.Serializable;
using Feature.Cases.Droid.Details.ViewHolders;
using Feature.Cases.Droid.Details.Editors;
using Feature.Cases.Droid.Comments;
using Feature.Cases.Droid.Integration;
using Feature.Cases.Integration;
using Feature.Cases.List.ViewModels;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Droid.Errors;
using PlatformSDK.Droid.Extensions;
using PlatformSDK.Droid.ViewManagers;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace Feature.Cases.Droid.Details
{
	public class CaseDetailsFragment : AndroidX.Fragment.App.Fragment
	{
		private readonly CaseSummaryViewModel caseSummary;
		/// <summary>
		/// Resolved once and kept on the fragment instance, so it survives the view being rebuilt
		/// and is not reloaded each time.
		/// </summary>
		private CaseDetailsViewModel viewModel;

		private CaseDetailsAdapter adapter;
		private RecyclerView recyclerView;
		private ViewErrorManager errorViewManager;
		private IActivityIndicator loadingIndicator;
		private ViewGroupManager viewGroupManager;
		
		private View ctxNotificationPanel;
		private TextView ctxNotificationLabel;
		private ImageView ctxNotificationClose;
		/// <summary>
		/// Controls whether the close menu item is shown; it is set from each details update and
		/// read whenever the options menu is rebuilt.
		/// </summary>
		private bool canBeClosed = false;

		/// <summary>
		/// Holds the subscriptions made in CreateDataBindings between a resume and the following
		/// pause.
		/// </summary>
		private readonly CompositeDisposable disposables = new();

		#region Init
		/// <summary>
		/// Only this constructor, reached through NewInstance, stores a summary; the parameterless
		/// one leaves it null.
		/// </summary>
		private CaseDetailsFragment(CaseSummaryViewModel caseSummary)
		{
			this.caseSummary = caseSummary;
		}

		public CaseDetailsFragment() { }

		public static CaseDetailsFragment NewInstance(CaseSummaryViewModel caseSummary)
		{
			return new CaseDetailsFragment(caseSummary);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(CasesResourcesIntegrator.Instance.layout_case_details_fragment, container, false);
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			// Without a summary, no view model, list or notification panel is set up.
			if (caseSummary == null)
				return;
			// The null check keeps the existing view model and its loaded state when the view is
			// recreated for the same fragment, so Reload runs once per fragment.
			if (viewModel == null)
			{
				viewModel = CasesIntegrator.Instance.Resolve<CaseDetailsViewModel>(new List<Parameter>
				{
					new NamedParameter("caseId", caseSummary.CaseId),
					new NamedParameter("editorFactory", (CommandAspect aspect) =>
					{
						// Maps a property's command to the editor that handles it, and commands
						// without an editor get null. The cast on the null arm gives the switch
						// the PropertyEditor type, which all the editor arms convert to.
						return aspect switch
						{
							CommandAspect.TextEdit => new TextEditor(Activity),
							CommandAspect.SingleSelect => new SingleSelectEditor(this),
							CommandAspect.DatePick => new DateEditor(Activity),
							CommandAspect.Assign => new AssigneeEditor(Activity, caseSummary.CaseId),
							_ => (PropertyEditor)null
						};
					})
				});

				viewModel.Reload();
			}

			// Without this, OnCreateOptionsMenu is not called and the close item can never appear.
			HasOptionsMenu = true;
			adapter = new CaseDetailsAdapter(OnClick);
			recyclerView = view.FindViewById<RecyclerView>(CasesResourcesIntegrator.Instance.id_case_details_recycler_view);
			recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
			recyclerView.SetAdapter(adapter);
			InitVisibilityManager(view);
			InitContextNotificationView(view);
		}

		public override void OnResume()
		{
			base.OnResume();
			this.TrackScreen(viewModel);
			// Bindings, the retry and the close click are attached on resume and taken off again in
			// OnPause, so updates arrive only while the screen is resumed.
			CreateDataBindings();
			errorViewManager.SubscribeRefresh(() =>
			{
				viewModel.Reload();
			});

			ctxNotificationClose.Click += CtxNotificationCloseOnClick;
		}

		public override void OnPause()
		{
			base.OnPause();
			DestroyDataBindings();
			errorViewManager.UnsubscribeRefresh();

			ctxNotificationClose.Click -= CtxNotificationCloseOnClick;
			// Hides any notice without animating, since the screen is leaving.
			SetCtxNotificationVisible(false, false);
		}
		#endregion

		#region Menu
		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater menuInflater)
		{
			base.OnCreateOptionsMenu(menu, menuInflater);
			menuInflater.Inflate(Resource.Menu.case_details_menu, menu);
			// The item stays hidden until a details update reports that the case can be closed;
			// OnDataChanged invalidates the menu so that this runs again.
			menu.FindItem(Resource.Id.case_details_close_menu_item).SetVisible(canBeClosed);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == Resource.Id.case_details_close_menu_item)
			{
				// The item is disabled while the close request runs so repeated taps don't send it
				// again, and it is re-enabled when the first result arrives.
				item.SetEnabled(false);
				viewModel
					.CloseCase()
					.Take(1)
					.ObserveOn(CasesIntegrator.Instance.MainScheduler)
					.SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
					.Subscribe(closed =>
					{
						item.SetEnabled(true);
						// A false result leaves the screen as it is.
						if (!closed)
							return;

						var confirmationFragment = new ConfirmationFragment(() =>
						{
							// Confirming pops every back stack entry down to and including the one
							// tagged CaseDetailContainerFragment.BackstackTag, which leaves the
							// details screen.
							Activity.SupportFragmentManager.PopBackStack(CaseDetailContainerFragment.BackstackTag, (int)PopBackStackFlags.Inclusive);
						});
						confirmationFragment.SetTitle(String.Format(Strings.CaseClosedTitle, caseSummary.CaseId));
						confirmationFragment.SetSubtitle(caseSummary.Title);
						confirmationFragment.SetImage(CasesResourcesIntegrator.Instance.drawable_cases_ic_resolved);
						confirmationFragment.SetConfirmButtonText(Strings.ConfirmCaseClosedButtonTitle);
						Activity.SupportFragmentManager
							.BeginTransaction()
							.SetCustomAnimations(Resource.Animation.abc_grow_fade_in_from_bottom,
								Resource.Animation.abc_shrink_fade_out_from_bottom,
								Resource.Animation.abc_grow_fade_in_from_bottom,
								Resource.Animation.abc_shrink_fade_out_from_bottom)
							.Add(CasesResourcesIntegrator.Instance.id_common_fragment_container, confirmationFragment)
							.AddToBackStack("ConfirmationFragment")
							.Commit();
					});
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}
		#endregion

		#region Actions
		private void OnClick(IDetailViewHolder detailViewHolder)
		{
			var property = detailViewHolder.Property;
			var info = property.Info;

			// A row is editable when its update aspect is not view only, and text editing is
			// allowed even on view-only rows. For example, a view-only phone row with the Call
			// command skips editing and dials instead.
			var isTextEditor = info.CommandAspect == CommandAspect.TextEdit;
			var canEdit = !info.UpdateAspect.IsViewOnly() || isTextEditor;
			if (canEdit)
			{
				// Any inline notice left by an earlier push error is hidden before a new edit
				// starts.
				SetCtxNotificationVisible(false);
				viewModel.Edit(property);
			}
			else
			{
				if (info.CommandAspect == CommandAspect.None)
					return;

				PerformAction(info.CommandAspect, property.Data);
			}
		}

		/// <summary>
		/// Data for Call and Email is read as a three-item tuple whose last item is the phone
		/// number or the address; commands not listed here do nothing.
		/// </summary>
		private void PerformAction(CommandAspect command, object data)
		{
			string number;
			switch (command)
			{
				case CommandAspect.Call:
					(_, _, number) = (Tuple<string, long, string>)data;
					var phoneUri = global::Android.Net.Uri.Parse("tel:" + number);
					// ActionDial opens the dialer with the number filled in and leaves placing the
					// call to the user.
					var phoneIntent = new Intent(Intent.ActionDial, phoneUri);
					StartActivity(phoneIntent);
					break;
				case CommandAspect.Email:
					(_, _, var email) = (Tuple<string, long, string>)data;
					// The email screen is added over the container and put on the back stack, so
					// Back returns here.
					var fragment = new SendEmailFragment(caseSummary, email);
					Activity.SupportFragmentManager
						.BeginTransaction()
						.SetCustomAnimations(Resource.Animation.abc_grow_fade_in_from_bottom,
												   Resource.Animation.abc_fade_out)
						.Add(CasesResourcesIntegrator.Instance.id_common_fragment_container, fragment)
						.AddToBackStack(null)
						.Commit();
					break;

				case CommandAspect.ViewUserResponse:
					ShowUserResponse(caseSummary.CaseId);
					break;
			}
		}
		#endregion

		#region Navigation
		private void ShowUserResponse(long caseId)
		{
			// Unlike the email screen, this one replaces the container's content instead of being
			// added over it.
			var fragment = CasesResourcesIntegrator.Instance.BuildUserResponseFragment(caseId);
			Activity.SupportFragmentManager
				.BeginTransaction()
				.SetCustomAnimations(Resource.Animation.abc_grow_fade_in_from_bottom,
										   Resource.Animation.abc_fade_out)
				.Replace(CasesResourcesIntegrator.Instance.id_common_fragment_container, fragment)
				.AddToBackStack(null)
				.Commit();
		}
		#endregion

		#region Visibility handling
		/// <summary>
		/// These are the keys under which the three groups are registered with viewGroupManager,
		/// and Show takes one of them.
		/// </summary>
		private static int LoadingViewGroupId => 0;
		private static int ContentViewGroupId => 1;
		private static int ErrorViewGroupId => 2;
		
		/// <summary>
		/// This must run after recyclerView is found, because it registers that view as the content
		/// group.
		/// </summary>
		private void InitVisibilityManager(View view)
		{
			var errorView = view.FindViewById(CasesResourcesIntegrator.Instance.id_case_details_error_view);
			
			errorViewManager = CasesIntegrator.Instance.Resolve<ViewErrorManager>();
			errorViewManager.BindToView(errorView);

			loadingIndicator = view.FindViewById(CasesResourcesIntegrator.Instance.id_case_details_loading_indicator) as IActivityIndicator;

			viewGroupManager = new ViewGroupManager();
			viewGroupManager.Add(ContentViewGroupId, recyclerView);
			viewGroupManager.Add(LoadingViewGroupId, loadingIndicator as View);
			viewGroupManager.Add(ErrorViewGroupId, errorView);
		}

		private void ShowContentView()
		{
			viewGroupManager.Show(ContentViewGroupId, () =>
			{
				loadingIndicator.SetLoading(false);
			});
		}

		private void ShowLoading()
		{
			viewGroupManager.Show(LoadingViewGroupId, () =>
			{
				loadingIndicator.SetLoading(true);
			});
		}

		private void ShowErrorView(Exception ex)
		{
			viewGroupManager.Show(ErrorViewGroupId, () =>
			{
				loadingIndicator.SetLoading(false);
				errorViewManager.ShowError(ex);
			}, beDragable: true);
		}
		#endregion

		#region Context notification view
		private void InitContextNotificationView(View parent)
		{
			ctxNotificationPanel = parent.FindViewById(Resource.Id.sdk_notification_panel);
			ctxNotificationLabel = parent.FindViewById<TextView>(Resource.Id.sdk_notification_title);
			ctxNotificationClose = parent.FindViewById<ImageView>(Resource.Id.sdk_ctx_notification_clear_icon);
		}

		private void CtxNotificationCloseOnClick(object sender, EventArgs e)
		{
			SetCtxNotificationVisible(false);
		}

		private void SetCtxNotificationVisible(bool visible, bool animated = true, string message = null)
		{
			if (animated)
			{
				// Animates the next layout change of the fragment's root, so the panel appears or
				// disappears with a transition.
				TransitionManager.BeginDelayedTransition(View as ViewGroup);
			}
			ctxNotificationPanel.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
			// With the default null message, hiding the panel also clears its label.
			ctxNotificationLabel.Text = message;
		}
		#endregion
		
		#region Data handling

		private void CreateDataBindings()
		{
			// Each stream is observed on the main scheduler because its handler touches views.
			// Null details and null errors are filtered out, which also drops the null that
			// OnPushDataError writes back.
			viewModel.Details
				.Where(p => p != null)
				.ObserveOn(CasesIntegrator.Instance.MainScheduler)
				.SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
				.Subscribe(OnDataChanged)
				.IntegratorDisposedBy(disposables);

			viewModel.PushError
				.Where(error => error != null)
				.SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
				.ObserveOn(CasesIntegrator.Instance.MainScheduler)
				.Subscribe(OnPushDataError)
				.IntegratorDisposedBy(disposables);

			viewModel.FetchError
				.Where(error => error != null)
				.SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
				.ObserveOn(CasesIntegrator.Instance.MainScheduler)
				.Subscribe(OnFetchDataError)
				.IntegratorDisposedBy(disposables);

			viewModel.Loading
				.SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
				.ObserveOn(CasesIntegrator.Instance.MainScheduler)
				.Subscribe(OnLoadingChanged)
				.IntegratorDisposedBy(disposables);
		}

		private void DestroyDataBindings()
		{
			// Clear disposes the current subscriptions but leaves the container usable for the
			// next CreateDataBindings.
			disposables.Clear();
		}

		private void OnDataChanged(CaseDetailsResponseViewModel details)
		{
			adapter.SetData(details);
			// The new close flag takes effect once InvalidateOptionsMenu makes the menu rebuild.
			canBeClosed = details.CanBeClosed;
			Activity.InvalidateOptionsMenu();
		}

		private void OnPushDataError(Exception error)
		{
			// Resets the stored error so that this one is handled once; the null it emits is
			// dropped by the filter in CreateDataBindings.
			viewModel.PushError.OnNext(null);
			// Validation errors appear as an inline notice carrying their message, and any other
			// error opens a full error screen on the back stack.
			if (error is ValidationException)
			{
				SetCtxNotificationVisible(true, message: error.Message);
			}
			else
			{
				var errorModel = new ErrorViewFragment.ErrorViewModel
				{
					Title = CasesIntegrator.Instance.GenericCaseErrorTitle,
					InfoText = error.Message,
					ButtonText = CasesIntegrator.Instance.GenericCaseErrorButtonTitle,
					ImageResId = CasesResourcesIntegrator.Instance.drawable_common_ic_generic_error
				};
				Activity.SupportFragmentManager
					.BeginTransaction()
					.Add(CasesResourcesIntegrator.Instance.id_common_fragment_container,
							   new ErrorViewFragment(errorModel))
					.AddToBackStack(null)
					.Commit();
			}
		}

		private void OnFetchDataError(Exception exception)
		{
			ShowErrorView(exception);
		}

		private void OnLoadingChanged(bool loading)
		{
			// While a fetch error is held, loading updates are ignored so the error view stays up.
			// For example, a failed fetch followed by loading=false keeps the error showing
			// instead of switching to content.
			if (viewModel.FetchError.Value != null)
				return;
			if (loading)
			{
				ShowLoading();
			}
			else
			{
				ShowContentView();
			}
		}
		#endregion

		private enum ViewMode
		{
			Loading = 0,
			Content = 1,
			Error = 2
		}
	}
}
