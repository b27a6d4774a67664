/*
 * Wires up the login screen's form for LoginFragment. It looks up the views by resource id into
 * the fragment's fields and gives them localized texts and fixed accessibility ids. Each edit text
 * then receives an EditTextRichTag that pairs a LoginViewState mask with a setter into the view
 * model. The setters read viewModel when text is applied, not when the tags are built.
 */
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Jalvenex.Shared;
using Jalvenex.Shared.Auth;
using Button = Android.Widget.Button;
using AccessibilityId = Jalvenex.Shared.Constants.Global.AccessibilityId;
using Resource = _Microsoft.Android.Resource.Designer.Resource;

namespace Jalvenex.LegacyUI.Droid.Auth
{
  public partial class LoginFragment
  {
    /// <summary>
    /// Finds the form's views and ties each field to its step of the view model: typing writes
    /// the field's value, and focusing it keeps its own step (and the ones before it) shown.
    /// </summary>
    void InitLayout(View view)
    {
      // FindViewById returns null for an id that is absent from the inflated layout, and the lines
      // further down dereference these views, so the layout must contain every id used here.
      containerScrollView = view.FindViewById<ScrollView>(Resource.Id.login_scroll_view);
      contentView = view.FindViewById<ViewGroup>(Resource.Id.login_content_view);
      actionButton = view.FindViewById<Button>(Resource.Id.login_action_button);
      userNameGroup = view.FindViewById<Group>(Resource.Id.login_username_group);
      passwordGroup = view.FindViewById<Group>(Resource.Id.login_password_group);

      errorView = view.FindViewById<TextView>(Resource.Id.login_error_text_view);
      baseUrlHelpText = view.FindViewById<TextView>(Resource.Id.login_base_url_help_text);
      baseUrlHelpLink = view.FindViewById<TextView>(Resource.Id.login_base_url_help_link);

      baseUrlEditText = view.FindViewById<EditText>(Resource.Id.login_base_url_edit_text);
      userNameEditText = view.FindViewById<EditText>(Resource.Id.login_username_edit_text);
      passwordEditText = view.FindViewById<EditText>(Resource.Id.login_password_edit_text);

      progressBar = view.FindViewById(Resource.Id.login_progress_bar);
      overlayView = view.FindViewById(Resource.Id.login_overlay_view);

      baseUrlHelpText.Text = Strings.LoginBaseUrlTitle;
      baseUrlEditText.Hint = Strings.LoginBaseUrlPlaceholder;
      userNameEditText.Hint = Strings.LoginUsernamePlaceholder;
      passwordEditText.Hint = Strings.LoginPasswordPlaceholder;

      // Content descriptions take the shared accessibility id constants rather than localized
      // strings, so they stay the same in every language.
      baseUrlEditText.ContentDescription = AccessibilityId.Login.BaseUrl;
      userNameEditText.ContentDescription = AccessibilityId.Login.Username;
      passwordEditText.ContentDescription = AccessibilityId.Login.Password;
      actionButton.ContentDescription = AccessibilityId.Login.NextButton;

      baseUrlEditText.Tag = new EditTextRichTag
      {
        VisibleEmptyViews = LoginViewState.BaseUrl,
        ApplyTextAction = text => viewModel.BaseUrl = text,
      };
      userNameEditText.Tag = new EditTextRichTag
      {
        VisibleEmptyViews = LoginViewState.UserName,
        ApplyTextAction = text => viewModel.Username = text,
      };
      // The mask combines two flags, so focusing the password keeps both the user name and
      // password steps visible; the base URL field's mask keeps only its own step.
      passwordEditText.Tag = new EditTextRichTag
      {
        VisibleEmptyViews = LoginViewState.UserName | LoginViewState.Password,
        ApplyTextAction = text => viewModel.Password = text,
      };

      // The overlay shown while a request runs takes the taps meant for the form.
      overlayView.Clickable = true;

      InitDebugFragment(view);
    }
  }
}
