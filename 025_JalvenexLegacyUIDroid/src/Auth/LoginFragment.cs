/*
 * Drives a step-by-step login screen in which view model state decides which of the base URL,
 * username and password inputs, the error text and the progress overlay are shown. Button taps and
 * keyboard Next/Done actions are forwarded to viewModel.Next. OnViewCreated resolves the model.
 * OnStart then attaches the view handlers and Rx subscriptions and calls viewModel.Setup, and
 * OnStop detaches those same handlers and clears the subscriptions, so each start/stop pair leaves
 * no duplicates. When authorization succeeds, this fragment is replaced by the clients list, kept
 * on the back stack, or directly by the cases screen.
 */
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Fragment.App;
using Jalvenex.Shared.DependencyInjection;
using Jalvenex.LegacyUI.Droid.Client;
using Feature.Cases.Droid.List;
using Jalvenex.LegacyUI.Droid.Services;
using Jalvenex.LegacyUI.Droid.TestCode;
using Jalvenex.Shared;
using Jalvenex.Shared.Auth;
using Jalvenex.Shared.User.Session;
using Easy.MessageHub;
using PlatformSDK.Droid.Extensions;
using PlatformSDK.Droid.Utils;
using System;
using System.Diagnostics;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Button = Android.Widget.Button;
using Dependency = Jalvenex.Shared.DependencyInjection.Dependency;
using Resource = _Microsoft.Android.Resource.Designer.Resource;

namespace Jalvenex.LegacyUI.Droid.Auth
{
  public partial class LoginFragment : Fragment
  {
    /// <summary>
    /// Name of the back-stack entry added when the clients list replaces this fragment after login.
    /// </summary>
    public const string BackstackTag = "Login";

    private const int OperationsDelay = 100;

    private ScrollView containerScrollView;
    private ViewGroup contentView;
    private Button actionButton;
    private Group userNameGroup;
    private Group passwordGroup;

    private TextView errorView;
    private TextView baseUrlHelpText;
    private TextView baseUrlHelpLink;

    private EditText baseUrlEditText;
    private EditText userNameEditText;
    private EditText passwordEditText;
    /// <summary>
    /// Shown at the end of an unfocused field whose tag has HasCompoundDrawable, and removed while
    /// that field has focus.
    /// </summary>
    private Drawable editIcon;

    private View progressBar;
    private View overlayView;

    private LoginViewModel viewModel;
    /// <summary>
    /// Holds the subscriptions made in CreateDataBindings. Clear disposes them but leaves the bag
    /// usable, so a later OnStart can subscribe again.
    /// </summary>
    private CompositeDisposable disposeBag;

    // Variable for check Called once
    bool firstCall = true;

    #region Lifecycle methods

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
      return inflater.Inflate(Resource.Layout.login_fragment, container, false);
    }

    public override void OnViewCreated(View view, Bundle savedInstanceState)
    {
      base.OnViewCreated(view, savedInstanceState);

      InitModels();
      InitLayout(view);
    }

    /// <summary>
    /// Must run before OnStart, because the bindings and viewModel.Setup use both of these fields.
    /// </summary>
    void InitModels()
    {
      viewModel = Dependency.Resolve<LoginViewModel>();
      disposeBag = new CompositeDisposable();
    }

    /// <summary>
    /// Because of the Conditional attribute, calls to this method are compiled out unless the
    /// PRERELEASE symbol is defined.
    /// </summary>
    [Conditional("PRERELEASE")]
    void InitDebugFragment(View containerView)
    {
      View debugContainer = containerView.FindViewById<ViewGroup>(Resource.Id.login_debug_fragment_container);

      debugContainer.Visibility = ViewStates.Visible;
      debugContainer.SetBackgroundColor(Color.Transparent);

      ChildFragmentManager.BeginTransaction()
          .Replace(Resource.Id.login_debug_fragment_container, new QaFragment(OnQAFragmentOptionsChanged))
          .Commit();

      // Keeps the debug container drawn above the login content.
      debugContainer.BringToFront();
    }

    public override void OnStart()
    {
      base.OnStart();

      actionButton.Click += ActionButtonClick;
      baseUrlHelpLink.Click += HelpLinkClick;

      baseUrlEditText.FocusChange += EditTextFocusChange;
      userNameEditText.FocusChange += EditTextFocusChange;
      passwordEditText.FocusChange += EditTextFocusChange;

      baseUrlEditText.TextChanged += EditTextTextChanged;
      userNameEditText.TextChanged += EditTextTextChanged;
      passwordEditText.TextChanged += EditTextTextChanged;

      baseUrlEditText.EditorAction += EditTextEditorAction;
      userNameEditText.EditorAction += EditTextEditorAction;
      passwordEditText.EditorAction += EditTextEditorAction;

      // The callback receives the keyboard's visibility. It is removed in OnStop by passing the
      // same scroll view.
      KeyboardHelper.AddObserver(containerScrollView, ContainerScrollViewLayoutChange);

      // Bindings exist before Setup runs, so any values pushed during Setup already have
      // subscribers.
      CreateDataBindings();
      viewModel.Setup();
    }

    public override void OnResume()
    {
      base.OnResume();

      this.TrackScreen(viewModel);

      // OnPause resets the transition to null, so each resume schedules exactly one new
      // transition.
      if (contentView.LayoutTransition == null)
      {
        // NOTE: applying LayoutTransition in OnViewCreated caused a
        // lot of cross-thread crashes and exceptions
        contentView.PostDelayed(() =>
        {
          contentView.LayoutTransition = new LayoutTransition();
          contentView.LayoutTransition.EnableTransitionType(LayoutTransitionType.Changing);
          // When a change animation ends, the handler gives focus to the username or password
          // field that was just shown.
          contentView.LayoutTransition.EndTransition += LayoutTransitionEndTransition;
        }, 1000); // HACK: wait while on-screen animations are finished
      }
    }

    public override void OnPause()
    {
      base.OnPause();

      if (contentView.LayoutTransition != null)
      {
        contentView.LayoutTransition.EndTransition -= LayoutTransitionEndTransition;
        contentView.LayoutTransition = null;
      }
      // After a pause, the next QA options callback is again treated as the first and is ignored.
      firstCall = true;
    }

    public override void OnStop()
    {
      base.OnStop();

      baseUrlEditText.FocusChange -= EditTextFocusChange;
      userNameEditText.FocusChange -= EditTextFocusChange;
      passwordEditText.FocusChange -= EditTextFocusChange;

      baseUrlEditText.TextChanged -= EditTextTextChanged;
      userNameEditText.TextChanged -= EditTextTextChanged;
      passwordEditText.TextChanged -= EditTextTextChanged;

      baseUrlEditText.EditorAction -= EditTextEditorAction;
      userNameEditText.EditorAction -= EditTextEditorAction;
      passwordEditText.EditorAction -= EditTextEditorAction;

      actionButton.Click -= ActionButtonClick;
      baseUrlHelpLink.Click -= HelpLinkClick;

      KeyboardHelper.RemoveObserver(containerScrollView);

      RemoveDataBindings();
    }

    #endregion

    #region UI and event helpers

    /// <summary>
    /// Only the keyboard appearing triggers a scroll. Hiding it leaves the position unchanged.
    /// </summary>
    void ContainerScrollViewLayoutChange(object sender, bool visible)
    {
      if (visible)
      {
        // adjust content position to make seure  
        // current edit text field in view

        ScrollToBottom(300); // delay to guarantee success
      }
    }

    void HideKeyboard()
    {
      Dependency.Resolve<HideKeyboardService>()?.HideKeyboard(Activity, contentView, nameof(LoginFragment));
    }

    void ShowKeyboard(View view)
    {
      var inputMethodManager = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
      inputMethodManager.ShowSoftInput(view, ShowFlags.Implicit);
    }

    /// <summary>
    /// Scrolling to the view's own height after the delay works because ScrollView clamps the
    /// offset to its maximum, which reveals the bottom fields.
    /// </summary>
    void ScrollToBottom(int delay)
    {
      containerScrollView.PostDelayed(() =>
      {
        containerScrollView.ScrollTo(0, containerScrollView.Height);
      }, delay);
    }

    /// <summary>
    /// This is the callback handed to QaFragment. The first call after creation or a pause only
    /// clears firstCall, and later calls reach viewModel.OnOptionsChanged.
    /// </summary>
    void OnQAFragmentOptionsChanged()
    {
      // Not Called First Time
      if (firstCall)
      {
        firstCall = false;
      }
      else
      {
        viewModel.OnOptionsChanged();
      }
    }

    #endregion

    #region Event handders

    void ActionButtonClick(object sender, EventArgs e)
    {
      viewModel.Next();
    }

    void HelpLinkClick(object sender, EventArgs e)
    {
      // The help URL is handed to the system, which opens it in an app that handles ACTION_VIEW.
      Intent intent = new Intent(Intent.ActionView);
      intent.SetData(Android.Net.Uri.Parse(Strings.LoginBaseUrlHelpLinkUrl));
      StartActivity(intent);
    }

    void EditTextFocusChange(object sender, View.FocusChangeEventArgs e)
    {
      bool focused = e.HasFocus;

      EditText editText = sender as EditText;
      EditTextRichTag richTag = editText?.Tag as EditTextRichTag;

      // Fields without an EditTextRichTag get no icon, focus or keyboard behaviour.
      if (richTag != null)
      {
        // remove edit icon (just a small detail but looks cool)
        if (richTag.HasCompoundDrawable)
        {
          // The icon goes in the end (right) slot, and null removes it while the field is focused.
          editText.SetCompoundDrawables(null, null, focused ? null : editIcon, null);
        }

        // hide irrelevant input controls if currently focused view has actual text
        if (focused)
        {
          viewModel.HideEmptyFieldsExcept(richTag.VisibleEmptyViews);
          ShowKeyboard(editText);
          ScrollToBottom(300); // after showing keyboard make sure that it's visible (experimental)
        }
      }
    }

    void EditTextTextChanged(object sender, TextChangedEventArgs e)
    {
      EditText editText = sender as EditText;
      EditTextRichTag richTag = editText?.Tag as EditTextRichTag;

      if (richTag != null)
      {
        // The tag's action receives the field's entire current text on every change, not just the
        // inserted characters.
        richTag.ApplyTextAction(e.Text.ToString());
      }
    }

    void EditTextEditorAction(object sender, TextView.EditorActionEventArgs e)
    {
      // handle Next & Done action
      if (e.ActionId == ImeAction.Next || e.ActionId == ImeAction.Done)
      {
        // Passing null is enough because ActionButtonClick uses neither the sender nor the args.
        // Other IME actions are ignored.
        ActionButtonClick(null, null);
      }
    }

    void LayoutTransitionEndTransition(object sender, LayoutTransition.EndTransitionEventArgs e)
    {
      View view = e.View;

      // Of all the views whose layout changes, only the username and password fields are given
      // focus.
      if (view == userNameEditText || view == passwordEditText)
      {
        view.RequestFocus();
      }
    }

    #endregion

    #region Binding methods

    void CreateDataBindings()
    {
      // Handlers touch views, so each stream is observed on the main scheduler. SubscribeOn moves
      // the subscription work itself onto the background scheduler.
      disposeBag.Add(viewModel.NextEnabled
        .ObserveOn(DependencyInjector.MainScheduler)
        .SubscribeOn(DependencyInjector.BackgroundScheduler)
        .Subscribe(OnNextEnabledChanged));

      disposeBag.Add(viewModel.DataUpdated
        .ObserveOn(DependencyInjector.MainScheduler)
        .SubscribeOn(DependencyInjector.BackgroundScheduler)
        .Subscribe(OnDataUpdated));

      disposeBag.Add(viewModel.State
        .ObserveOn(DependencyInjector.MainScheduler)
        .SubscribeOn(DependencyInjector.BackgroundScheduler)
        .Subscribe(OnStateChanged));

      disposeBag.Add(viewModel.Authorized
        .ObserveOn(DependencyInjector.MainScheduler)
        .SubscribeOn(DependencyInjector.BackgroundScheduler)
        .Subscribe(OnAuthorized));
    }

    void RemoveDataBindings()
    {
      disposeBag.Clear(); // removes all subscriptions
    }

    void OnNextEnabledChanged(bool enabled)
    {
      actionButton.Enabled = enabled;
    }

    void OnDataUpdated(System.Reactive.Unit unit)
    {
      baseUrlEditText.Text = viewModel.BaseUrl;
      userNameEditText.Text = viewModel.Username;
      passwordEditText.Text = viewModel.Password;
    }

    /// <summary>
    /// The state is read as flags, so several can hold at once. For example, a state carrying both
    /// Password and Error shows the password group and the error text together.
    /// </summary>
    void OnStateChanged((LoginViewState state, Exception error) wrappedState)
    {
      var (state, error) = wrappedState;

      bool hasError = state.HasFlag(LoginViewState.Error);
      bool stateEnterUsername = state.HasFlag(LoginViewState.UserName);
      bool stateEnterPassword = state.HasFlag(LoginViewState.Password);
      bool stateIsProcessing = state.HasFlag(LoginViewState.Loading);
      // This is computed before errorView's visibility changes below. It is true only when an
      // error appears after a state without one, and only then is the keyboard hidden.
      bool errorIsNew = hasError && errorView.Visibility != ViewStates.Visible;

      errorView.Text = error?.Message;
      errorView.Visibility = hasError ? ViewStates.Visible : ViewStates.Gone;
      userNameGroup.Visibility = stateEnterUsername ? ViewStates.Visible : ViewStates.Gone;
      passwordGroup.Visibility = stateEnterPassword ? ViewStates.Visible : ViewStates.Gone;
      // Base URL help text is visible only before the username step and when there is no error.
      baseUrlHelpText.Visibility = stateEnterUsername || hasError ? ViewStates.Gone : ViewStates.Visible;
      baseUrlHelpLink.Text = stateEnterUsername ? Strings.LoginBasePasswordHelpLinkText : Strings.LoginBaseUrlHelpLinkText;

      if (stateIsProcessing)
      {
        // While loading, the button text is blanked and the progress bar and overlay cover it.
        // Using Invisible afterwards, rather than Gone, keeps their layout space reserved.
        actionButton.Text = string.Empty;
        progressBar.Visibility = ViewStates.Visible;
        overlayView.Visibility = ViewStates.Visible;
      }
      else
      {
        progressBar.Visibility = ViewStates.Invisible;
        overlayView.Visibility = ViewStates.Invisible;
        actionButton.Text = stateEnterPassword ? Strings.login_login : Strings.button_next;
      }

      if (errorIsNew)
      {
        HideKeyboard();
      }
    }

    void OnAuthorized(System.Reactive.Unit unit)
    {
      HideKeyboard();
      var session = Dependency.Resolve<UserSession>();

      // The session flag picks the route: either the workgroup chooser, or straight to cases once
      // the selection message is published.
      if (session.NeedsSelectWorkgroup)
      {
        // Adding to the back stack under BackstackTag lets Back from the clients list return to
        // this login screen.
        ParentFragmentManager.BeginTransaction()
            .Replace(Resource.Id.common_fragment_container, new ClientsListFragment())
            .AddToBackStack(BackstackTag)
            .Commit();
      }
      else
      {
        // The WorkgroupSelected message goes out before the cases screen replaces login. That
        // replacement has no back-stack entry, so Back does not return here.
        Dependency.Resolve<IMessageHub>().Publish(new UserSessionMessage(UserSessionEvent.WorkgroupSelected));

        // Replace the content directly
        // NOTE: workgroup is auto-selected, no navigation to user info/clients list here
        ParentFragmentManager.BeginTransaction()
            .Replace(Resource.Id.common_fragment_container, new CasesFragment())
            .Commit();
      }
    }

    #endregion

    #region Helper classes

    /// <summary>
    /// Subclasses Java.Lang.Object so an instance can be stored in a View's Tag. It carries
    /// per-field settings that the focus and text handlers read.
    /// </summary>
    class EditTextRichTag : Java.Lang.Object
    {
      public bool HasCompoundDrawable { get; set; }
      public LoginViewState VisibleEmptyViews { get; set; }
      public Action<string> ApplyTextAction { get; set; }
    }

    #endregion
  }
}
