/*
 * Shows the editable properties of a new case in a list and saves them through CreateCaseViewModel
 * from the options menu. The view model is resolved once, with an editor factory that maps each
 * CommandAspect to a property editor, and tapping a row passes that row's property to Edit.
 * Subscriptions to properties, errors and loading state are made in OnResume and cleared in
 * OnPause through one shared CompositeDisposable, so they are active only while the fragment is
 * resumed. A ViewGroupManager switches between the loading, content and error panes. Validation
 * failures on save show an inline notification, other save failures open a full-screen error
 * fragment, and leaving the screen first asks for a discard confirmation.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Autofac;
using Feature.Cases.CreateCase;
using Feature.Cases.Details.ViewModels;
using Feature.Cases.Droid.Details;
using Feature.Cases.Droid.Details.Editors;
using Feature.Cases.Integration;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Droid.Errors;
using PlatformSDK.Droid.ViewManagers;
using static _Microsoft.Android.Resource.Designer.Resource;
using Android.Widget;
using Feature.Cases.Droid.Integration;
using PlatformSDK.Droid.Interfaces;
using Android.Content;
using AndroidX.Transitions;
using AndroidX.AppCompat.App;

namespace Feature.Cases.Droid.CreateCase
{
    public class CreateCaseFragment : AndroidX.Fragment.App.Fragment, BackPressedHandler
    {
        public const string TAG = "CreateCaseFragment";

        /// <summary>
        /// The enum values also serve as the ids under which the three panes are registered in
        /// ViewGroupManager.
        /// </summary>
        private enum ViewMode
        {
            Loading,
            Content,
            Error
        }

        private CreateCaseViewModel viewModel;
        private CaseDetailsAdapter adapter;
        private AndroidX.RecyclerView.Widget.RecyclerView recyclerView;
        private ViewErrorManager errorViewManager;
        private IActivityIndicator loadingIndicator;
        private ViewGroupManager viewGroupManager;
        private View ctxNotificationPanel;
        private TextView ctxNotificationLabel;
        private ImageView ctxNotificationClose;
        private readonly CompositeDisposable disposables = new CompositeDisposable();
        private IMenuItem saveMenuItem;

        /// <summary>
        /// Becomes true only when the user confirms the discard dialog. CanGoBack reads it to
        /// decide whether back navigation may proceed.
        /// </summary>
        private bool canGoBack;
        
        public CreateCaseFragment()
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Layout.add_case_fragment, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            
            // ??= keeps the existing view model instance when the view is recreated. The factory
            // returns null for any aspect other than the three listed.
            viewModel ??= CasesIntegrator.Instance.Resolve<CreateCaseViewModel>(new[]
            {
                new NamedParameter("editorFactory", (CommandAspect aspect) => aspect switch
                {
                    CommandAspect.SingleSelect => new SingleSelectEditor(this),
                    CommandAspect.Assign => new AssigneeEditor(Activity, -1),
                    CommandAspect.TextEdit => new TextEditor(Activity),
                    _ => (PropertyEditor)null
                })
            });

            adapter = new CaseDetailsAdapter(OnClick);
            recyclerView = view.FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.create_case_recycler_view);

            recyclerView.SetLayoutManager(new AndroidX.RecyclerView.Widget.LinearLayoutManager(Activity));
            recyclerView.SetAdapter(adapter);
            // Needed so OnCreateOptionsMenu is called and the save item appears.
            HasOptionsMenu = true;
            // Sets static layout and id values for the shared error screens before any error can
            // be shown.
            InitializeErrorActivity();
            InitVisibilityManager(view);
            InitContextNotificationView(view);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater menuInflater)
        {
            base.OnCreateOptionsMenu(menu, menuInflater);
            menuInflater.Inflate(Menu.create_case_menu, menu);
            // Kept so SetupSaveButton can show or hide the item as loading and error state change.
            saveMenuItem = menu.FindItem(Resource.Id.case_details_save_new_case_item);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.case_details_save_new_case_item)
            {
                // On success, pops the back stack up to and including the entry named TAG, which
                // closes this fragment. The error callback is empty, so a failed call leaves the
                // screen open.
                viewModel
                    .CreateCase()
                    .ObserveOn(CasesIntegrator.Instance.MainScheduler)
                    .SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
                    .Subscribe(_ =>
                    {
                        Activity.SupportFragmentManager.PopBackStack(TAG, AndroidX.Fragment.App.FragmentManager.PopBackStackInclusive);
                    }, _ => { })
                    .IntegratorDisposedBy(disposables);
            }
            return base.OnOptionsItemSelected(item);
        }

        public override void OnResume()
        {
            base.OnResume();
            // The Properties subscription is created only after Load succeeds. It is added to the
            // same disposables, so OnPause clears it along with the others. Null property lists
            // are filtered out before they reach the adapter.
            viewModel.Load()
                .ObserveOn(CasesIntegrator.Instance.MainScheduler)
                .SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
                .Subscribe(_ => 
                {
                    viewModel.Properties
                        .Where(p => p != null)
                        .ObserveOn(CasesIntegrator.Instance.MainScheduler)
                        .SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
                        .Subscribe(properties =>
                        {
                            adapter.SetData(properties);
                        })
                        .IntegratorDisposedBy(disposables);
                }, _ => { })
                .IntegratorDisposedBy(disposables);

            // The Where filter also lets OnPushDataError reset PushError to null without being
            // called again.
            viewModel
                .PushError
                .Where(error => error != null)
                .SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
                .ObserveOn(CasesIntegrator.Instance.MainScheduler)
                .Subscribe(OnPushDataError)
                .IntegratorDisposedBy(disposables);

            viewModel
                .FetchError
                .Where(error => error != null)
                .SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
                .ObserveOn(CasesIntegrator.Instance.MainScheduler)
                .Subscribe(OnFetchDataError)
                .IntegratorDisposedBy(disposables);

            // SetupSaveButton reads Loading.Value, so each change here also updates whether the
            // save item is visible.
            viewModel
                .Loading
                .SubscribeOn(CasesIntegrator.Instance.BackgroundScheduler)
                .ObserveOn(CasesIntegrator.Instance.MainScheduler)
                .Subscribe(OnLoadingChanged)
                .IntegratorDisposedBy(disposables);

            // The handler is attached here and detached in OnPause, so it is registered once per
            // resume and does not stack across pause and resume cycles.
            ctxNotificationClose.Click += CtxNotificationCloseOnClick;
        }

        public override void OnPause()
        {
            base.OnPause();
            // Clear disposes every subscription but leaves the CompositeDisposable usable, so the
            // next OnResume can add to it again.
            disposables.Clear();
            ctxNotificationClose.Click -= CtxNotificationCloseOnClick;
            // The notification panel is hidden without a transition when the fragment pauses.
            SetCtxNotificationVisible(false, false);
        }

        private void OnClick(Details.ViewHolders.IDetailViewHolder detail)
        {
            viewModel.Edit(detail.Property);
        }

        private void SetupSaveButton()
        {
            // Save is shown only when nothing is loading and no push or fetch error is set. For
            // example, if Loading is true the item is hidden.
            var saveEnabled = !viewModel.Loading.Value && viewModel.PushError.Value == null && viewModel.FetchError.Value == null;
            saveMenuItem.SetVisible(saveEnabled);
        }
        private static int LoadingViewGroupId => (int)ViewMode.Loading;
        private static int ContentViewGroupId => (int)ViewMode.Content;
        private static int ErrorViewGroupId => (int)ViewMode.Error;

        /// <summary>
        /// The error view and the loading indicator are found by ids from the resources integrator.
        /// The three panes are registered so that Show makes one of them visible at a time.
        /// </summary>
        private void InitVisibilityManager(View view)
        {
            var errorView = view.FindViewById(CasesResourcesIntegrator.Instance.id_case_details_error_view);
            errorViewManager = CasesIntegrator.Instance.Resolve<ViewErrorManager>();
            errorViewManager.BindToView(errorView);

            loadingIndicator = (IActivityIndicator)view.FindViewById(CasesResourcesIntegrator.Instance.id_case_details_loading_indicator);
            
            viewGroupManager = new ViewGroupManager();
            viewGroupManager.Add(ContentViewGroupId, recyclerView);
            viewGroupManager.Add(LoadingViewGroupId, (View)loadingIndicator);
            viewGroupManager.Add(ErrorViewGroupId, errorView);
        }

        private void InitializeErrorActivity()
        {       
            ErrorViewActivity.ActivityLayout = CasesResourcesIntegrator.Instance.layout_common_activity;
            ErrorViewActivity.FragmentContainerId = CasesResourcesIntegrator.Instance.id_common_fragment_container;
            ErrorViewFragment.FragmentLayout = CasesResourcesIntegrator.Instance.layout_common_error_view_fragment;
            ErrorViewFragment.ImageViewId = CasesResourcesIntegrator.Instance.id_common_error_view_image_iv;
            ErrorViewFragment.TitleTextViewId = CasesResourcesIntegrator.Instance.id_common_error_view_title_tv;
            ErrorViewFragment.BodyTextViewId = CasesResourcesIntegrator.Instance.id_common_error_view_text_tv;
            ErrorViewFragment.BackButtonId = CasesResourcesIntegrator.Instance.id_common_error_view_back_btn;
        }

        /// <summary>
        /// The loading indicator is stopped when the content pane is shown.
        /// </summary>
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
            // The loading indicator is stopped before the error manager shows the exception.
            viewGroupManager.Show(ErrorViewGroupId, () =>
            {
                loadingIndicator.SetLoading(false);
                errorViewManager.ShowError(ex, false);
            }, true);
        }

        /// <summary>
        /// Save visibility is recomputed first, then PushError is cleared. The null passes through
        /// the Where filter in OnResume without reaching this method again.
        /// </summary>
        private void OnPushDataError(Exception error)
        {
            SetupSaveButton();
            viewModel.PushError.OnNext(null);

            // Validation errors show their message in the inline panel, so the user stays on the
            // form. Any other error adds a full-screen ErrorViewFragment to the back stack, and
            // pressing back returns here.
            if (error is ValidationException ve)
            {
                SetCtxNotificationVisible(true, true, error.Message);
                return;
            }

            var errorViewModel = new ErrorViewFragment.ErrorViewModel
            {
                Title = CasesIntegrator.Instance.GenericCaseErrorTitle,
                InfoText = error.Message,
                ButtonText = CasesIntegrator.Instance.GenericCaseErrorButtonTitle,
                ImageResId = CasesResourcesIntegrator.Instance.drawable_common_ic_generic_error
            };

            Activity.SupportFragmentManager.BeginTransaction()
                .Add(CasesResourcesIntegrator.Instance.id_common_fragment_container, new ErrorViewFragment(errorViewModel))
                .AddToBackStack(null)
                .Commit();
        }

        /// <summary>
        /// Fetch failures replace the content with the error pane instead of opening a separate
        /// fragment.
        /// </summary>
        private void OnFetchDataError(Exception exception)
        {
            SetupSaveButton();
            ShowErrorView(exception);
        }

        private void OnLoadingChanged(bool loading)
        {
            SetupSaveButton();
            // While a fetch error is set, loading changes do not switch the screen away from the
            // error pane.
            if (viewModel.FetchError.Value == null)
            {
                if (loading)
                {
                    ShowLoading();
                }
                else
                {
                    ShowContentView();
                }
            }
           
        }
        
        /// <summary>
        /// On the first back press this returns false and shows the dialog. Confirming sets
        /// canGoBack and calls OnBackPressed again, and this time the method returns true.
        /// </summary>
        public bool CanGoBack()
        {
            if (canGoBack)
            {
                return true;
            }
            ShowCloseAlert();
            return false;
        }

        private void ShowCloseAlert()
        {
            // Reset before the dialog is shown so only an explicit confirmation allows leaving.
            canGoBack = false;
            new AlertDialog.Builder(Activity)
                .SetMessage(Strings.DiscardCase)
                .SetPositiveButton(Strings.Ok, (_, __) =>
                {
                    canGoBack = true;
                    Activity.OnBackPressed();
                })
                .SetNegativeButton(Strings.Cancel, (_, __) =>
                {
                    canGoBack = false;
                })
                .Show();
        }

        private void InitContextNotificationView(View parent)
        {
            ctxNotificationPanel = parent.FindViewById(Resource.Id.sdk_notification_panel);
            ctxNotificationLabel = parent.FindViewById<TextView>(Resource.Id.sdk_notification_title);
            ctxNotificationClose = parent.FindViewById<ImageView>(Resource.Id.sdk_ctx_notification_clear_icon);
        }
        
        private void CtxNotificationCloseOnClick(object sender, EventArgs e) 
            => SetCtxNotificationVisible(false, true);

        /// <summary>
        /// Hiding passes no message, so the label text is cleared. When animated is true, a delayed
        /// transition on the fragment's root view animates the panel showing or hiding.
        /// </summary>
        private void SetCtxNotificationVisible(bool visible, bool animated = true, string message = null)
        {
            if (animated)
            {
                TransitionManager.BeginDelayedTransition(View as ViewGroup);
            }

            ctxNotificationPanel.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            ctxNotificationLabel.Text = message;
        }
    }
}
