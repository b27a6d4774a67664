/*
 * Shows one user response: a header with date, survey, record id and campaign details, plus a list
 * of answers. OnViewCreated resolves a UserResponseViewModel for the id, looks up the views, and
 * groups them under loading, content and error ids. Between OnStart and OnStop the fragment
 * subscribes to the view model's header, responses, loading and error streams and asks it to
 * reload. Each emission is handled on the main scheduler, updating the matching views or switching
 * which group is shown.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Autofac;
using Jalvenex.Shared;
using Jalvenex.Shared.DependencyInjection;
using Jalvenex.Shared.Extensions;
using Jalvenex.Shared.UserResponses;
using Feature.Cases.Droid.Integration;
using Feature.Cases.Integration;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Droid.Extensions;
using PlatformSDK.Droid.ViewManagers;
using R = Android.Resource;
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Debug = System.Diagnostics.Debug;
using Exception = System.Exception;

namespace Jalvenex.LegacyUI.Droid.UserResponse
{
    public class UserResponseFragment : Fragment
    {
        /// <summary>
        /// Zero when built by the parameterless constructor; OnViewCreated then relies on the value
        /// in Arguments.
        /// </summary>
        private readonly long uniqueId;

        private UserResponseViewModel viewModel;
        /// <summary>
        /// Holds the stream subscriptions of the current start-stop cycle.
        /// </summary>
        private readonly CompositeDisposable disposeBag = new CompositeDisposable();

        private TextView dateTimeTextView;
        private TextView userNameTextView;
        private TextView recordIdTextView;
        private TextView campaignNameTextView;
        private TextView campaignTypeTextView;
        private UserResponseAdapter answersAdapter;
        private View headerView;
        private View cardView;

        private ViewErrorManager errorViewManager;
        private IActivityIndicator loadingIndicator;
        private ViewGroupManager viewGroupManager;
        /// <summary>
        /// Keys for ViewGroupManager; the header and card views share the content id.
        /// </summary>
        private const int LoadingViewGroupId = 0;
        private const int ContentViewGroupId = 1;
        private const int ErrorViewGroupId = 2;

        /// <summary>
        /// Leaves uniqueId at zero; the system uses this constructor when it recreates the
        /// fragment, and the id is then read back from the arguments.
        /// </summary>
        public UserResponseFragment()
        { }
        /// <summary>
        /// Stores the id both in the field and in Arguments under "uniqueId", the key OnViewCreated
        /// reads.
        /// </summary>
        public UserResponseFragment(long uniqueId)
        {
            this.uniqueId = uniqueId;
            var args = new Bundle();
            args.PutLong("uniqueId", uniqueId);
            Arguments = args;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.user_response_fragment, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            // Needed for OnCreateOptionsMenu to be called, where the details item is hidden.
            HasOptionsMenu = true;

            // Falls back to the field when Arguments is null or has no "uniqueId" entry.
            var param = Dependency.Parameters
                .Add("uniqueId", Arguments?.GetLong("uniqueId", uniqueId) ?? uniqueId);
            viewModel = Dependency.Resolve<UserResponseViewModel>(param);

            dateTimeTextView = view.FindViewById<TextView>(Resource.Id.user_response_date_time_tv);
            userNameTextView = view.FindViewById<TextView>(Resource.Id.user_response_survey_name_tv);
            view.FindViewById<TextView>(Resource.Id.user_response_record_id_title_tv).Text = Strings.UserResponseRecordId;
            recordIdTextView = view.FindViewById<TextView>(Resource.Id.user_response_record_id_tv);
            view.FindViewById<TextView>(Resource.Id.user_response_campaign_name_title_tv).Text = Strings.UserResponseCampaignName;
            campaignNameTextView = view.FindViewById<TextView>(Resource.Id.user_response_campaign_name_tv);
            view.FindViewById<TextView>(Resource.Id.user_response_campaign_type_title_tv).Text = Strings.UserResponseCampaignType;
            campaignTypeTextView = view.FindViewById<TextView>(Resource.Id.user_response_campaign_type_tv);

            view.FindViewById<TextView>(Resource.Id.user_response_card_header_tv).Text = Strings.UserResponseCardHeaderText;
            
            var answersRv = view.FindViewById<RecyclerView>(Resource.Id.user_response_answers_rv);
            answersRv.SetLayoutManager(new LinearLayoutManager(Activity));
            // The adapter starts with no records and is filled by OnResponsesChanged.
            answersRv.SetAdapter(answersAdapter = new UserResponseAdapter());

            headerView = view.FindViewById(Resource.Id.user_response_header_view);
            cardView = view.FindViewById(Resource.Id.user_response_questions_card);

            errorViewManager = Dependency.Resolve<ViewErrorManager>();
            // The indicator view is used through IActivityIndicator for SetLoading and cast back
            // to View when it is grouped.
            loadingIndicator = (IActivityIndicator)view.FindViewById(Resource.Id.user_response_loading_indicator);
            var errorView = view.FindViewById(Resource.Id.user_response_error_view);
            // ErrorOverride lets the error view replace its content for specific error types.
            errorViewManager.BindToView(errorView, ErrorOverride);

            viewGroupManager = new ViewGroupManager();
            viewGroupManager.Add(ContentViewGroupId, headerView);
            viewGroupManager.Add(ContentViewGroupId, cardView);
            viewGroupManager.Add(LoadingViewGroupId, (View)loadingIndicator);
            viewGroupManager.Add(ErrorViewGroupId, errorView);
            // The loading group is shown until the stream handlers switch it.
            ShowLoading();
        }

        public override void OnStart()
        {
            base.OnStart();

            // Bindings come before Reload so the updates it pushes reach the handlers; OnStop
            // removes them and the next OnStart creates them again.
            CreateDataBindings();
            viewModel.Reload();
        }
        public override void OnResume()
        {
            base.OnResume();

            // Tracked on every resume, not only on first display.
            this.TrackScreen(viewModel);
        }

        public override void OnStop()
        {
            base.OnStop();

            RemoveDataBindings();
        }
        #region options menu overriding
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            if (menu is null) return;

            // Hides the case details item, when the menu has one, while this screen is shown.
            var details = menu.FindItem(Resource.Id.cases_detail_menu_item);
            details?.SetVisible(false);
        }
        #endregion
        private void ShowContentView()
        {
            viewGroupManager.Show(ContentViewGroupId, () => loadingIndicator.SetLoading(false, animated: true));
        }
        private void ShowLoading()
        {
            viewGroupManager.Show(LoadingViewGroupId, () => loadingIndicator.SetLoading(true, animated: true));
        }
        private void ShowErrorView(Exception ex)
        {
            viewGroupManager.Show(ErrorViewGroupId, () =>
            {
                loadingIndicator.SetLoading(false, animated: true);
                errorViewManager.ShowError(ex, true);
            },
            animated: true
            );
        }
        /// <summary>
        /// Only the no-data error type gets a custom title, image and message about no responses
        /// for the case; every other type returns ErrorViewOverride.None.
        /// </summary>
        private ErrorViewOverride ErrorOverride(int errorType)
        {
            var integrator = CasesIntegrator.Instance;
            var resourceIntegrator = CasesResourcesIntegrator.Instance;
            if (errorType == integrator.ViewErrorNoDataType)
            {
                return new ErrorViewOverride(
                    integrator.NoUserResponses, 
                    resourceIntegrator.drawable_cases_detail_tab_history_no_data_image, 
                    integrator.NoUserResponsesFoundForThisCase
                    );
            }
            return ErrorViewOverride.None;
        }
        /// <summary>
        /// Handlers are observed on the main scheduler because they touch views; null headers and
        /// null errors are filtered out before reaching them.
        /// </summary>
        private void CreateDataBindings()
        {
            viewModel.Header.Where(header => header != null)
                .ObserveOn(DependencyInjector.MainScheduler)
                .SubscribeOn(DependencyInjector.BackgroundScheduler)
                .Subscribe(OnHeaderModelChanged)
                .DisposedBy(disposeBag);

            viewModel.Responses
                .ObserveOn(DependencyInjector.MainScheduler)
                .SubscribeOn(DependencyInjector.BackgroundScheduler)
                .Subscribe(OnResponsesChanged)
                .DisposedBy(disposeBag);

            viewModel.Loading
                .ObserveOn(DependencyInjector.MainScheduler)
                .SubscribeOn(DependencyInjector.BackgroundScheduler)
                .Subscribe(OnLoadingChanged)
                .DisposedBy(disposeBag);
            
            viewModel.Error.Where(error => error != null)
                .ObserveOn(DependencyInjector.MainScheduler)
                .SubscribeOn(DependencyInjector.BackgroundScheduler)
                .Subscribe(OnErrorChanged)
                .DisposedBy(disposeBag);
        }
        /// <summary>
        /// Clear disposes the current subscriptions but leaves the CompositeDisposable usable, so
        /// CreateDataBindings can add to it on the next OnStart; Dispose would make later additions
        /// be disposed at once.
        /// </summary>
        private void RemoveDataBindings()
        {
            disposeBag.Clear();
        }

        private void OnHeaderModelChanged(UserResponseHeaderViewModel headerViewModel)
        {
            dateTimeTextView.Text = headerViewModel.DateString;
            userNameTextView.Text = headerViewModel.SurveyName;
            recordIdTextView.Text = headerViewModel.RecordId.ToString();
            campaignNameTextView.Text = headerViewModel.CampaignName;
            campaignTypeTextView.Text = headerViewModel.CampaignType;
        }
        private void OnResponsesChanged(List<UserResponseItemViewModel> responses)
        {
            answersAdapter.SetRecords(responses);
        }
        /// <summary>
        /// When loading ends, content is shown only if the view model holds no error, so an error
        /// view set by OnErrorChanged is not replaced by the content.
        /// </summary>
        private void OnLoadingChanged(bool loading)
        {
            if (loading)
            {
                ShowLoading();
            }
            else
            {
                if (viewModel.Error.Value == null)
                {
                    ShowContentView();
                }
            }
        }
        private void OnErrorChanged(Exception error)
        {
            ShowErrorView(error);
        }
    }
}
