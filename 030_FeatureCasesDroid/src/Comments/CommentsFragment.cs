/*
 * Shows a case's comment thread with paging, a compose bar for posting, and a button that opens an
 * email composer. OnViewCreated finds the views and resolves the view model for the case id.
 * OnResume subscribes to the view model's streams and attaches the UI handlers, and OnPause
 * detaches those handlers and disposes every subscription, so the two must stay paired. All Rx
 * subscriptions share one CompositeDisposable. Clearing it and calling Subscribe again rebuilds
 * the list with a fresh adapter, which happens on an error-view refresh and whenever a
 * NewEmailMessage arrives. Two view-group managers switch visibility, one for the list area and
 * one for the send panel.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Feature.Cases.Comments.ViewModels;
using Feature.Cases.Integration;
using Feature.Cases.List.ViewModels;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Droid.CustomViews;
using PlatformSDK.Droid.Extensions;
using PlatformSDK.Droid.Utils;
using PlatformSDK.Droid.ViewManagers;
using Easy.MessageHub;
using Feature.Cases.Droid.Integration;
using System.Reactive.Subjects;
using Google.Android.Material.FloatingActionButton;
using _Microsoft.Android.Resource.Designer;

namespace Feature.Cases.Droid.Comments
{
	public class CommentsFragment : Fragment
	{
		/// <summary>
		/// Null when the fragment is built through the parameterless constructor. Every lifecycle
		/// override below then returns early and leaves all view fields unset.
		/// </summary>
		private readonly CaseSummaryViewModel caseSummary;
		/// <summary>
		/// Holds every subscription made by Subscribe and OnPostComment. Clear disposes them but
		/// keeps the container usable, which the refresh and new-email paths rely on when they
		/// resubscribe.
		/// </summary>
		private readonly CompositeDisposable disposables = new CompositeDisposable();

		private CommentsViewModel viewModel;
		private IMessageHub messageHub;
		private ImageButton sendButton;
		private FloatingActionButton openEmailButton;
		private View sendLoadingView;
		private EditText postCommentTextField;
		private TextView sendErrorTextView;

		private RecyclerView recyclerView;
		private CommentsAdapter adapter;
		private LastItemListener lastItemListener;
		private ViewErrorManager errorViewManager;
		private IActivityIndicator loadingIndicator;
		private ViewGroupManager viewGroupManager;
		private MultiPresentingViewGroupManager sendViewGroupManager;
		/// <summary>
		/// Token from the message hub, taken in OnResume and handed back in OnPause to stop
		/// new-email notifications.
		/// </summary>
		private Guid newEmailSubscription;

		/// <summary>
		/// Uses an "as" cast, so this is null if the layout element is not a LoadingIndicator.
		/// </summary>
		private LoadingIndicator SendLoadingIndicator => sendLoadingView as LoadingIndicator;

		private CommentsFragment(CaseSummaryViewModel caseSummary)
		{
			this.caseSummary = caseSummary;
		}

		public static CommentsFragment NewInstance(CaseSummaryViewModel caseSummary)
		{
			return new CommentsFragment(caseSummary);
		}
		
		public CommentsFragment()
		{
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.case_comments_fragment, container, false);
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			if (caseSummary == null)
			{
				return;
			}

			// ReverseLayout places adapter position 0 at the bottom edge, so the
			// ScrollToPosition(0) calls below bring that end of the list into view.
			var layoutManager = new LinearLayoutManager(Activity)
			{
				ReverseLayout = true,
				StackFromEnd = true
			};
			recyclerView = view.FindViewById<RecyclerView>(Resource.Id.case_comments_recycler_view);
			recyclerView.HasFixedSize = true;
			recyclerView.SetLayoutManager(layoutManager);
			recyclerView.AddItemDecoration(new OffsetDecoration(Resources.GetDimensionPixelSize(Resource.Dimension.case_comments_span)));
			// The lambda reads the viewModel field only when scrolling triggers it, so it works
			// even though viewModel is assigned at the end of this method.
			recyclerView.AddOnScrollListener(lastItemListener = new LastItemListener(() => viewModel.LoadMore()));

			sendButton = view.FindViewById<ImageButton>(Resource.Id.case_comments_send_button);
			openEmailButton = view.FindViewById<FloatingActionButton>(Resource.Id.case_comments_open_email_button);
			sendLoadingView = view.FindViewById(Resource.Id.case_comments_post_panel_loading);
			postCommentTextField = view.FindViewById<EditText>(Resource.Id.case_comments_post_comment_edittext);
			sendErrorTextView = view.FindViewById<TextView>(Resource.Id.case_comments_send_error_text_view);
			// Stays disabled until the text-change handler sees a non-empty field.
			sendButton.Enabled = false;
			postCommentTextField.Hint = Strings.AddCommentPlaceholder;

			// The send panel uses the same group ids as the list manager. OnPostComment switches
			// between button, spinner and error text by these ids.
			sendViewGroupManager = new MultiPresentingViewGroupManager();
			sendViewGroupManager.Add(ContentViewGroupId, sendButton, ViewStates.Invisible);
			sendViewGroupManager.Add(LoadingViewGroupId, sendLoadingView, ViewStates.Invisible);
			sendViewGroupManager.Add(ErrorViewGroupId, sendErrorTextView, ViewStates.Gone);

			InitVisibilityManager(view);
			viewModel = CasesIntegrator.Instance.Resolve<CommentsViewModel>(new List<Autofac.Core.Parameter>
			{
				new Autofac.NamedParameter("caseId", caseSummary.CaseId)
			});
			messageHub = CasesIntegrator.Instance.Resolve<IMessageHub>();
		}

		public override void OnResume()
		{
			base.OnResume();
			if (caseSummary == null)
			{
				return;
			}
			// Runs on every resume, so each return to this screen is tracked again.
			this.TrackScreen(viewModel);

			Subscribe();

			sendButton.Click += OnPostComment;
			openEmailButton.Click += OnOpenEmail;
			postCommentTextField.FocusChange += OnPostCommentTextFieldFocusChange;
			postCommentTextField.AfterTextChanged += OnPostCommentTextFieldAfterTextChanged;
			recyclerView.LayoutChange += OnRecyclerViewLayoutChange;

			// A retry from the error view disposes all current subscriptions and starts over with
			// a fresh Load and a new adapter.
			errorViewManager.SubscribeRefresh(() =>
			{
				disposables.Clear();
				Subscribe();
			});

			// The returned token must be kept for the Unsubscribe call in OnPause.
			newEmailSubscription = messageHub.Subscribe<NewEmailMessage>(NewEmailDidSend);
		}

		private void NewEmailDidSend(NewEmailMessage message)
		{
			// Clearing here also disposes a post still in flight, the same as the refresh path.
			disposables.Clear();
			Subscribe();
		}

		private void OnOpenEmail(object sender, EventArgs e)
		{
			viewModel.TrackOpenEmailEvent();
			var fragment = new SendEmailFragment(caseSummary: caseSummary);
			// Add rather than Replace keeps this fragment underneath the composer.
			// AddToBackStack(null) lets back navigation remove the composer again.
			Activity.SupportFragmentManager.BeginTransaction().SetCustomAnimations(Resource.Animation.abc_grow_fade_in_from_bottom, Resource.Animation.abc_fade_out).Add(CasesResourcesIntegrator.Instance.id_common_fragment_container, fragment).AddToBackStack(null).Commit();
		}

		private void OnPostCommentTextFieldFocusChange(object sender, View.FocusChangeEventArgs e)
		{
			if (e.HasFocus)
			{
				// Focusing the field hides a previous send error by showing only the send-button
				// group.
				sendViewGroupManager.Show(contentViewGroupIds: new[] { ContentViewGroupId });
			}
		}

		private void OnPostCommentTextFieldAfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs e)
		{
			// Whitespace-only text counts as non-empty here, so a field holding only spaces
			// enables sending.
			sendButton.Enabled = !string.IsNullOrEmpty(postCommentTextField.Text);
		}

		private void OnPostComment(object sender, EventArgs e)
		{
			sendViewGroupManager.Show(() =>
			{
				SendLoadingIndicator.ShowView(true);
			}, LoadingViewGroupId);

			postCommentTextField.Enabled = false;

			// Catch turns any failure into one Unit, so the final Subscribe runs after both
			// success and failure, restoring the list content view and re-enabling the field.
			// Example: on success the text is cleared, which fires the text-change handler and
			// disables the send button again. On failure the text is kept and the error line shows
			// next to the button.
			viewModel.Post(postCommentTextField.Text)
				.ObserveOn(CasesIntegrator.Instance.MainScheduler)
				.SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
				.Do(_ =>
				{
					sendViewGroupManager.Show(() =>
					{
						postCommentTextField.Text = "";
						SendLoadingIndicator.ShowView(false);
					},
					ContentViewGroupId);
				})
				.Catch<Unit, Exception>(ex =>
				{
					sendViewGroupManager.Show(() =>
					{
						SendLoadingIndicator.ShowView(false);
						sendErrorTextView.Text = Strings.PostCommentError;
					},
					ErrorViewGroupId, ContentViewGroupId);

					// Swallowing the error keeps the chain from ending in OnError, so the field is
					// not left disabled.
					return Observable.Return(Unit.Default);
				})
				.Subscribe(_ =>
				{
					ShowContentView();
					postCommentTextField.Enabled = true;
				})
				.IntegratorDisposedBy(disposables);
		}

		public override void OnPause()
		{
			base.OnPause();
			if (caseSummary == null)
			{
				return;
			}

			// Any unsent draft is dropped whenever the fragment pauses.
			postCommentTextField.Text = "";
			sendButton.Click -= OnPostComment;
			openEmailButton.Click -= OnOpenEmail;
			postCommentTextField.FocusChange -= OnPostCommentTextFieldFocusChange;
			postCommentTextField.AfterTextChanged -= OnPostCommentTextFieldAfterTextChanged;
			recyclerView.LayoutChange -= OnRecyclerViewLayoutChange;

			View.ClearFocus();
			// Disposing here abandons an in-flight post. The next lines restore the field and the
			// send button as if the post had finished.
			disposables.Clear();
			postCommentTextField.Enabled = true;
			sendViewGroupManager.Show(() =>
			{
				SendLoadingIndicator.ShowView(false);
			}, ContentViewGroupId);
			messageHub.Unsubscribe(newEmailSubscription);
		}

		private void Subscribe()
		{
			// State is a pair of loading flag and exception. Loading takes priority over an error,
			// and a null exception means content.
			viewModel.State
					.ObserveOn(CasesIntegrator.Instance.MainScheduler)
					.SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
					.Subscribe(state =>
					{
						var (isLoading, ex) = state;

						if (isLoading)
						{
							ShowLoading();
							return;
						}

						if (ex != null)
						{
							ShowErrorView(ex);
						}
						else
						{
							ShowContentView();
						}
					})
					.IntegratorDisposedBy(disposables);

			// Each Load result (the total count is unused) installs a new, empty adapter and then
			// attaches the paging streams to it. These inner subscriptions go into the same
			// container, so one Clear removes both levels.
			viewModel.Load()
					.ObserveOn(CasesIntegrator.Instance.MainScheduler)
					.SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
					.Subscribe(totalCount =>
					{
						recyclerView.SetAdapter(adapter = new CommentsAdapter());

						viewModel.Pager.CanLoadNextPage
							.ObserveOn(CasesIntegrator.Instance.MainScheduler)
							.SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
							.Subscribe(canLoadMore =>
							{
								// When no further page exists, the adapter's load-more state is
								// turned off and the scroll listener is suppressed.
								adapter.CanLoadMore = canLoadMore;
								lastItemListener.Suppress = !canLoadMore;
							})
							.IntegratorDisposedBy(disposables);

						viewModel.DidLoadMore
							.ObserveOn(CasesIntegrator.Instance.MainScheduler)
							.SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
							.Subscribe(comments =>
							{
								// The count is taken before Add, so 0 means this page went into an
								// empty adapter.
								var count = adapter.Comments.Count;
								adapter.Add(comments);

								if (count == 0)
								{
									// If we are moving from the placeholder state to the content view,
									// we need to scroll to the very top of the list.
									recyclerView.Post(() =>
									{
										recyclerView.ScrollToPosition(0);
									});
								}

								// Resetting the flag after each page lets the listener request the
								// next one.
								lastItemListener.HasRequestedMoreData = false;
							})
							.IntegratorDisposedBy(disposables);

						viewModel.DidPostNewComments
							.ObserveOn(CasesIntegrator.Instance.MainScheduler)
							.SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
							.Subscribe(comments =>
							{
								// A new post replaces the whole list instead of appending to it,
								// and the view then scrolls smoothly back to position 0.
								adapter.Replace(comments);

								recyclerView.Post(() =>
								{
									recyclerView.SmoothScrollToPosition(0);
								});

								lastItemListener.HasRequestedMoreData = false;
							})
							.IntegratorDisposedBy(disposables);
					})
					.IntegratorDisposedBy(disposables);

			viewModel.CanSendEmail
				.ObserveOn(CasesIntegrator.Instance.MainScheduler)
				.SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
				.Subscribe(canSend =>
				{
					// Gone removes the email button from the layout entirely while the view model
					// disallows sending.
					openEmailButton.Visibility = canSend ? ViewStates.Visible : ViewStates.Gone;
				})
				.IntegratorDisposedBy(disposables);
		}

		#region State Machine

		enum ViewMode { Loading, Content, Error }
		/// <summary>
		/// Ids 0 to 2 are shared by both managers, so one constant picks the matching view in
		/// either.
		/// </summary>
		static int LoadingViewGroupId => 0;
		static int ContentViewGroupId => 1;
		static int ErrorViewGroupId => 2;

		/// <summary>
		/// Must run after recyclerView is assigned in OnViewCreated, because the content group
		/// registers that view.
		/// </summary>
		void InitVisibilityManager(View view)
		{
			var errorView = view.FindViewById(Resource.Id.case_comments_error_view);

			errorViewManager = CasesIntegrator.Instance.Resolve<ViewErrorManager>();
			errorViewManager.BindToView(errorView, GetErrorOverrides);

			loadingIndicator = (IActivityIndicator)view.FindViewById(Resource.Id.case_comments_loading_indicator);

			viewGroupManager = new ViewGroupManager();
			viewGroupManager.Add(ContentViewGroupId, recyclerView);
			viewGroupManager.Add(LoadingViewGroupId, (View)loadingIndicator);
			viewGroupManager.Add(ErrorViewGroupId, errorView);
		}

		void ShowContentView()
		{
			viewGroupManager.Show(ContentViewGroupId, () =>
			{
				loadingIndicator.SetLoading(false, true);
			});
		}

		void ShowLoading()
		{
			viewGroupManager.Show(LoadingViewGroupId, () =>
			{
				loadingIndicator.SetLoading(true, true);
			});
		}

		void ShowErrorView(Exception ex)
		{
			viewGroupManager.Show(ErrorViewGroupId, () =>
			{
				loadingIndicator.SetLoading(false, true);
				errorViewManager.ShowError(ex, true);
			}, true);
		}

		#endregion

		/// <summary>
		/// Example: if the bottom moves from 1800 to 1100 px, the list scrolls by 700. Growth in
		/// height is ignored.
		/// </summary>
		private void OnRecyclerViewLayoutChange(object sender, View.LayoutChangeEventArgs e)
		{
			// When the RecyclerView height shrinks, scroll by the difference
			// so the visible content stays in place.
			if (e.Bottom < e.OldBottom)
			{
				var offsetY = e.OldBottom - e.Bottom;
				recyclerView.ScrollBy(0, offsetY);
			}
		}

		ErrorViewOverride GetErrorOverrides(int errorType)
		{
			// The int from the error manager is cast back to its ErrorType. Only NoResults gets a
			// comments-specific message, and every other type falls through to
			// ErrorViewOverride.None.
			var error = (ViewErrorManager.ErrorType)errorType;

			switch (error)
			{
				case ViewErrorManager.ErrorType.NoResults:
					return new ErrorViewOverride(message: Strings.NoCommentsFound);
			}

			return ErrorViewOverride.None;
		}
	}
}
