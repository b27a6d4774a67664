/*
 * Sets the shell activity's chrome (drawer, action bar title and subtitle, up indicator and bottom
 * bar) for the fragment being shown. PresetGlobalUI chooses settings by the fragment's type alone.
 * SetupGlobalUI then applies titles that depend on data the fragment passes in, such as a case
 * title pair or a selection title. Fragments of types neither switch lists leave the chrome as it
 * was, and each case sets only what it names, so other settings carry over from the previous
 * screen. The activity is held weakly.
 */
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using AndroidX.Fragment.App;
using Jalvenex.LegacyUI.Droid.Assignees;
using Jalvenex.LegacyUI.Droid.Client;
using Jalvenex.LegacyUI.Droid.Edit.Text;
using Jalvenex.LegacyUI.Droid.OptionSelection;
using Jalvenex.LegacyUI.Droid.UserResponse;
using Jalvenex.Shared;
using Jalvenex.Shared.Auth;
using Jalvenex.Shared.Services;
using Jalvenex.Shared.ViewModels;
using Feature.Cases.Droid.CreateCase;
using Feature.Cases.Droid.Details;
using Feature.Cases.Droid.List;
using Feature.CommentsStream.Droid.Details;
using Feature.CommentsStream.Droid.Filter;
using Feature.CommentsStream.Droid.Filter.Projects;
using Feature.CommentsStream.Droid.List;
using PlatformSDK.Droid.Extensions;
using PlatformSDK.Droid.GlobalUI;
using PlatformSDK.Core.Extensions;
using PlatformSDK.Core.Interfaces;
using Jalvenex.LegacyUI.Droid.Auth;
using Android.Graphics.Drawables;
using AndroidX.AppCompat.Widget;

namespace Jalvenex.LegacyUI.Droid.Shell
{
    public class ShellUIManager : GlobalUIManager
    {
        private readonly WeakReferenceEx<ShellActivity> shellActivityWeak;

        private ShellActivity Activity => shellActivityWeak.Value;

        public ShellUIManager(ShellActivity shellActivity)
        {
            this.shellActivityWeak = WeakReferenceEx.Create(shellActivity);
        }

        public void PresetGlobalUI(FragmentManager fragmentManager, Fragment fragment)
        {
            // Matching is by runtime type; the first matching case wins and returns.
            switch (fragment)
            {
                // Login shows no chrome at all: no drawer, no action bar and no bottom bar.
                case LoginFragment _:
                    Activity.SetDrawerEnabled(false);
                    Activity.SupportActionBar.Hide();
                    Activity.ShouldShowBottomBar = false;
                    return;
                case ClientsListFragment _:
                    Activity.SetDrawerEnabled(false);
                    Activity.SupportActionBar.Title = Strings.client_selector_title;
                    // Subtitles are cleared on screens that set their own title, so a case
                    // subtitle from an earlier screen does not linger.
                    Activity.SupportActionBar.Subtitle = string.Empty;
                    Activity.SupportActionBar.Show();
                    Activity.ShouldShowBottomBar = false;
                    return;
                case CasesFragment _:
                    // On top-level screens the drawer is on, the navigation header is refreshed
                    // and the bottom bar is shown. The menu is invalidated so the screen's own
                    // items get built.
                    Activity.SetDrawerEnabled(true);
                    Activity.SupportActionBar.Title = Strings.CasesShort;
                    Activity.SupportActionBar.Subtitle = string.Empty;
                    Activity.SupportActionBar.Show();
                    Activity.SupportActionBar.InvalidateOptionsMenu();
                    Activity.SetupNavigationHeader();
                    Activity.ShouldShowBottomBar = true;
                    return;
                case CommentStreamContainerFragment _:
                    // Resets the up indicator to the default, since the filter screen replaces it
                    // with a clear icon.
                    Activity.SupportActionBar.SetHomeAsUpIndicator(null);
                    Activity.SetDrawerEnabled(true);
                    Activity.SupportActionBar.Title = Strings.CommentStream;
                    Activity.SupportActionBar.Subtitle = string.Empty;
                    Activity.SupportActionBar.Show();
                    Activity.SupportActionBar.InvalidateOptionsMenu();
                    Activity.SetupNavigationHeader();
                    Activity.ShouldShowBottomBar = true;
                    return;
                case CaseDetailContainerFragment caseDetailsFragment:
                    Activity.SetDrawerEnabled(false);
                    Activity.SupportActionBar.Show();
                    // The title is left to the fragment's RequestGlobalUIUpdate, called here after
                    // the bar is shown.
                    caseDetailsFragment.RequestGlobalUIUpdate();
                    Activity.ShouldShowBottomBar = false;
                    return;
                case CreateCaseFragment createCaseFragment:
                    Activity.SetDrawerEnabled(false);
                    // The subtitle is not touched, so whatever the previous screen set stays.
                    Activity.SupportActionBar.Title = Feature.Cases.Strings.CreateCaseTitle;
                    Activity.SupportActionBar.Show();
                    Activity.ShouldShowBottomBar = false;
                    return;
                case PlatformSDK.Droid.Errors.ErrorViewFragment _:
                case ConfirmationFragment _:
                    // Error and confirmation screens hide the bar and the bottom bar but leave the
                    // drawer setting unchanged.
                    Activity.SupportActionBar.Hide();
                    Activity.ShouldShowBottomBar = false;
                    return;
                case UserResponseFragment _:
                    Activity.SetDrawerEnabled(false);
                    Activity.SupportActionBar.Title = Strings.ResponseDetails;
                    Activity.SupportActionBar.Subtitle = string.Empty;
                    Activity.SupportActionBar.Show();
                    Activity.ShouldShowBottomBar = false;
                    return;
                case AssigneesListFragment _:
                    Activity.SetDrawerEnabled(false);
                    // ShouldShowBottomBar is not set, so the bottom bar keeps the previous
                    // screen's state.
                    Activity.SupportActionBar.Title = Strings.assignees_selector_title;
                    Activity.SupportActionBar.Subtitle = string.Empty;
                    Activity.SupportActionBar.Show();
                    return;
                case EditTextFragment _:
                    Activity.SetDrawerEnabled(false);
                    Activity.SupportActionBar.Title = string.Empty;
                    Activity.SupportActionBar.Subtitle = string.Empty;
                    Activity.SupportActionBar.Show();
                    Activity.ShouldShowBottomBar = false;
                    return;
                case CustomerFeedbackDetailFragment _:
                    Activity.SetDrawerEnabled(false);
                    Activity.SupportActionBar.Hide();
                    Activity.ShouldShowBottomBar = false;
                    return;
                case CommentStreamFilterFragment _:
                    Activity.SetDrawerEnabled(false);
                    Activity.SupportActionBar.Title = Feature.CommentsStream.Resources.Strings.FiltersTitle;
                    // The clear icon serves as the up indicator; the comment stream, projects and
                    // channels cases reset it to the default.
                    Activity.SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_clear_white);
                    Activity.SupportActionBar.Show();
                    Activity.SupportActionBar.InvalidateOptionsMenu();
                    Activity.SetupNavigationHeader();
                    Activity.ShouldShowBottomBar = false;
                    return;
                case ProjectsFragment _:
                    Activity.SetDrawerEnabled(false);
                    Activity.SupportActionBar.SetHomeAsUpIndicator(null);
                    Activity.SupportActionBar.Title = Feature.CommentsStream.Resources.Strings.ProjectsTitle;
                    Activity.SupportActionBar.Show();
                    Activity.ShouldShowBottomBar = false;
                    return;
                case ChannelsFragment _:
                    Activity.SetDrawerEnabled(false);
                    Activity.SupportActionBar.SetHomeAsUpIndicator(null);
                    Activity.SupportActionBar.Title = Feature.CommentsStream.Resources.Strings.TypesTitle;
                    Activity.SupportActionBar.Show();
                    Activity.ShouldShowBottomBar = false;
                    return;
            }
        }

        public void SetupGlobalUI(FragmentManager fragmentManager, Fragment fragment, object data)
        {
            switch (fragment)
            {
                // data must be a (title, subtitle) string tuple; with any other data nothing
                // changes.
                case CaseDetailContainerFragment _ when data is ValueTuple<string, string> caseDetailData:
                    Activity.SupportActionBar.Title = caseDetailData.Item1;
                    Activity.SupportActionBar.Subtitle = caseDetailData.Item2;
                    // Sets the up button's accessibility description to this literal text.
                    Activity.SupportActionBar.SetHomeActionContentDescription("button_back");
                    return;
                // Example: a title "Status" sets the bar title and clears the subtitle, while a
                // null title is not a string, so the bar is left as it was.
                case OptionSelectionFragment _ when data is string title:
                    Activity.SupportActionBar.Title = title;
                    Activity.SupportActionBar.Subtitle = string.Empty;
                    return;
            }
        }
    }
}
