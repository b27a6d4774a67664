/*
 * Hosts the app's launcher activity and routes its global chrome through a UI manager. The manager
 * reshapes the support action bar and the tab bar for whichever fragment is shown. The activity
 * creates the manager before base creation and hands it the process-wide view provider, which
 * carries tab bar visibility changes and drawer toggles to the tabs interactor. PresetGlobalUI
 * picks the drawer mode, title, up icon and tab bar for each fragment type. SetupGlobalUI applies
 * titles from data that certain fragments supply. The drawer flag set during preset decides what
 * the home button does later in OnOptionsItemSelected.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using static Jalvenex.LegacyUI.Droid.Shell.ShellNavHost;
using Feature.Cases.Droid;
using Feature.Cases.Droid.CreateCase;
using Feature.Cases.Droid.List;
using PlatformSDK.Core.Extensions;
using PlatformSDK.Droid.Errors;
using PlatformSDK.Droid.Extensions;
using PlatformSDK.Droid.GlobalUI;
using Jalvenex.LegacyUI.Droid.Client;
using AppCompat = AndroidX.AppCompat;
using Jalvenex.LegacyUI.Droid.Auth;
using Jalvenex.LegacyUI.Droid.Assignees;
using Jalvenex.Shared;
using Feature.Cases.Droid.Details;
using Jalvenex.LegacyUI.Droid.UserResponse;
using Jalvenex.LegacyUI.Droid.OptionSelection;
using Jalvenex.LegacyUI.Droid.Edit.Text;
using AndroidX.DrawerLayout.Widget;
using Feature.CommentsStream.Droid.Details;
using Feature.CommentsStream.Droid.Filter;
using Feature.CommentsStream.Droid.Filter.Projects;
using Feature.CommentsStream.Droid.List;
using Android.Widget;

namespace Jalvenex.Droid;

[Android.App.Activity(Label = "Experience", MainLauncher = true, Theme = "@style/AnswersTheme.Launcher", WindowSoftInputMode = SoftInput.AdjustResize)]
[Register("com.syravex.xm.jalvenex.MainJalvenexActivity")]
public class MainJalvenexActivity : JalvenexAndroidBinding.MainActivity, GlobalUIHost
{
    // HACK: This will be triggered on startup and fix linker error on Feature.CommentsStream.Droid.Filter.ResetFiltersActivityResult
    public static void Keep() { }

    private RetrofitShellUiManager RetrofitShellUiManager { get; set; }
    /// <summary>
    /// Exposes the manager through the GlobalUIHost interface, which LegacyViewProvider checks for
    /// when it builds lifecycle callbacks.
    /// </summary>
    public GlobalUIManager UIManager => RetrofitShellUiManager;

    protected override void OnCreate(Bundle savedInstanceState)
    {
        // The manager is built before base.OnCreate, so it already exists for any UI work that
        // base creation triggers. UIManager is null until this line runs.
        RetrofitShellUiManager = new RetrofitShellUiManager(shellActivity: this, legacyViewProvider: AndroidApplication.LegacyViewProvider);
        base.OnCreate(savedInstanceState);
    }

    public override bool OnOptionsItemSelected(IMenuItem item)
    {
        // The manager always consumes the home button. Any other item falls through to the base
        // activity.
        return RetrofitShellUiManager.OnOptionsItemSelected(item) || base.OnOptionsItemSelected(item);
    }
}

public class RetrofitShellUiManager : GlobalUIManager
{
    private readonly LegacyViewProvider legacyViewProvider;
    /// <summary>
    /// Held weakly so that the manager, which the activity itself stores, does not keep the
    /// activity alive.
    /// </summary>
    private readonly WeakReferenceEx<AppCompatActivity> shellActivityWeak;
    /// <summary>
    /// Only SetDrawerEnabled writes this flag. True makes the home button toggle the side drawer;
    /// false makes it act as back.
    /// </summary>
    private bool drawerEnabled;

    private AppCompatActivity Activity => shellActivityWeak.Value;

    public RetrofitShellUiManager(AppCompatActivity shellActivity, LegacyViewProvider legacyViewProvider)
    {
        this.legacyViewProvider = legacyViewProvider;
        shellActivityWeak = WeakReferenceEx.Create(shellActivity);
    }

    public bool OnOptionsItemSelected(IMenuItem item)
    {
        // Android's home id is the action bar's home/up button. After the cases list is preset,
        // for example, the drawer is enabled, so a tap toggles the drawer through the tabs
        // interactor. If the provider or interactor is null, nothing happens, but the tap is still
        // reported as handled.
        if (item.ItemId == Android.Resource.Id.Home)
        {
            if (drawerEnabled)
            {
                legacyViewProvider?.MainTabsInteractor?.ToggleSideDrawer();
            }
            else
            {
                Activity.OnBackPressed();
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sets the drawer mode, title, subtitle, up icon, bar visibility and tab bar for each fragment
    /// type. A fragment matching no case leaves the bar and the tab bar as they were.
    /// </summary>
    public void PresetGlobalUI(FragmentManager fragmentManager, Fragment fragment)
    {
        switch (fragment)
        {
            case LoginFragment:
                {
                    SetDrawerEnabled(false);
                    Activity.SupportActionBar.Hide();
                    ChangeTabBarVisibility(false);
                    break;
                }
            case ClientsListFragment:
                {
                    SetDrawerEnabled(false);
                    Activity.SupportActionBar.Title = Jalvenex.Shared.Strings.client_selector_title;
                    Activity.SupportActionBar.Subtitle = string.Empty;
                    Activity.SupportActionBar.Show();
                    ChangeTabBarVisibility(false);
                    break;
                }
            // The two top-level lists (this one and the comment stream) enable the drawer and show
            // the tab bar. They also invalidate the options menu so the bar's menu is rebuilt for
            // the new screen.
            case CasesFragment:
                {
                    SetDrawerEnabled(true);
                    Activity.SupportActionBar.Title = Jalvenex.Shared.Strings.CasesShort;
                    Activity.SupportActionBar.Subtitle = string.Empty;
                    Activity.SupportActionBar.SetHomeActionContentDescription("button_open_menu");
                    Activity.SupportActionBar.Show();
                    Activity.SupportActionBar.InvalidateOptionsMenu();
                    ChangeTabBarVisibility(true);
                    break;
                }
            case CommentStreamContainerFragment:
                {
                    Activity.SupportActionBar.SetHomeAsUpIndicator(null);
                    SetDrawerEnabled(true);
                    Activity.SupportActionBar.Title = Jalvenex.Shared.Strings.CommentStream;
                    Activity.SupportActionBar.Subtitle = string.Empty;
                    Activity.SupportActionBar.SetHomeActionContentDescription("button_open_menu");
                    Activity.SupportActionBar.Show();
                    Activity.SupportActionBar.InvalidateOptionsMenu();
                    ChangeTabBarVisibility(true);
                    break;
                }
            // This case sets no title itself. The tuple branch of SetupGlobalUI sets the title and
            // subtitle for this fragment type.
            case CaseDetailContainerFragment containerFragment:
                {
                    SetDrawerEnabled(false);
                    Activity.SupportActionBar.Show();
                    containerFragment.RequestGlobalUIUpdate();
                    Activity.SupportActionBar.SetHomeActionContentDescription("text_case_list_title");
                    ChangeTabBarVisibility(false);
                    break;
                }
            case CreateCaseFragment:
                {
                    SetDrawerEnabled(false);
                    Activity.SupportActionBar.Title = Feature.Cases.Strings.CreateCaseTitle;
                    Activity.SupportActionBar.Show();
                    Activity.SupportActionBar.SetHomeActionContentDescription("text_case_list_title");
                    ChangeTabBarVisibility(false);
                    break;
                }
            // Error and confirmation screens hide the bar and the tabs but keep the previous
            // drawer flag, so the home button keeps its earlier meaning.
            case ErrorViewFragment or ConfirmationFragment:
                {
                    Activity.SupportActionBar.Hide();
                    ChangeTabBarVisibility(false);
                    break;
                }
            case UserResponseFragment:
                {
                    SetDrawerEnabled(false);
                    Activity.SupportActionBar.Title = Jalvenex.Shared.Strings.ResponseDetails;
                    Activity.SupportActionBar.Subtitle = string.Empty;
                    Activity.SupportActionBar.Show();
                    ChangeTabBarVisibility(false);
                    break;
                }

            case AssigneesListFragment:
                {
                    SetDrawerEnabled(false);
                    Activity.SupportActionBar.Title = Jalvenex.Shared.Strings.assignees_selector_title;
                    Activity.SupportActionBar.Subtitle = string.Empty;
                    Activity.SupportActionBar.Show();
                    break;
                }
            case EditTextFragment:
                {
                    SetDrawerEnabled(false);
                    Activity.SupportActionBar.Title = string.Empty;
                    Activity.SupportActionBar.Subtitle = string.Empty;
                    Activity.SupportActionBar.Show();
                    ChangeTabBarVisibility(false);
                    break;
                }
            case CustomerFeedbackDetailFragment:
                {
                    SetDrawerEnabled(false);
                    Activity.SupportActionBar.Hide();
                    ChangeTabBarVisibility(false);
                    break;
                }
            // The up icon, cleared by SetDrawerEnabled(false), is replaced with a close icon. Home
            // still acts as back because the drawer is off.
            case CommentStreamFilterFragment:
                {
                    SetDrawerEnabled(false);
                    Activity.SupportActionBar.Title = Feature.CommentsStream.Resources.Strings.FiltersTitle;
                    Activity.SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.button_close);
                    Activity.SupportActionBar.Show();
                    Activity.SupportActionBar.InvalidateOptionsMenu();
                    ChangeTabBarVisibility(false);
                    break;
                }
            // The filter screen's close icon is cleared again here, so the default up arrow shows
            // on this sub-list.
            case ProjectsFragment:
                {
                    SetDrawerEnabled(false);
                    Activity.SupportActionBar.SetHomeAsUpIndicator(null);
                    Activity.SupportActionBar.Title = Feature.CommentsStream.Resources.Strings.ProjectsTitle;
                    Activity.SupportActionBar.Show();
                    ChangeTabBarVisibility(false);
                    break;
                }
            case ChannelsFragment:
                {
                    SetDrawerEnabled(false);
                    Activity.SupportActionBar.Show();
                    Activity.SupportActionBar.Title = Feature.CommentsStream.Resources.Strings.TypesTitle;
                    Activity.SupportActionBar.SetHomeAsUpIndicator(null);
                    ChangeTabBarVisibility(false);
                    break;
                }
        }
    }

    /// <summary>
    /// Applies data that a fragment supplies after preset. A case runs only when both the fragment
    /// type and the data shape match; any other pairing is ignored.
    /// </summary>
    public void SetupGlobalUI(FragmentManager fragmentManager, Fragment fragment, object data)
    {
        switch (fragment)
        {
            // Example: data ("Case 12", "Open") sets the title to "Case 12" and the subtitle to
            // "Open". Data of any other type skips this case.
            case CaseDetailContainerFragment when data is ValueTuple<string, string>:
                {
                    var (title, subtitle) = ((string, string))data;
                    Activity.SupportActionBar.Title = title;
                    Activity.SupportActionBar.Subtitle = subtitle;
                    Activity.SupportActionBar.SetHomeActionContentDescription("button_back");
                    break;
                }
            // The string becomes the title and the subtitle is cleared. A null string fails the
            // type pattern and is ignored.
            case OptionSelectionFragment when data is string title:
                {
                    Activity.SupportActionBar.Title = title;
                    Activity.SupportActionBar.Subtitle = string.Empty;
                    break;
                }
        }
    }

    /// <summary>
    /// Stores the mode for OnOptionsItemSelected and swaps the home icon: the hamburger when
    /// enabled, or null (the default up arrow) when not. The home button is displayed in both
    /// modes, which is why screens that want it gone hide the whole bar.
    /// </summary>
    private void SetDrawerEnabled(bool enabled)
    {
        drawerEnabled = enabled;
        if (enabled)
        {
            Activity?.SupportActionBar?.SetHomeAsUpIndicator(Resource.Drawable.hamburgerMenu);
        }
        else
        {
            Activity?.SupportActionBar?.SetHomeAsUpIndicator(null);
        }

        Activity?.SupportActionBar?.SetDisplayHomeAsUpEnabled(true);
        Activity?.SupportActionBar?.SetDisplayShowHomeEnabled(true);
    }

    /// <summary>
    /// A null provider or interactor makes this a no-op.
    /// </summary>
    private void ChangeTabBarVisibility(bool visible)
    {
        legacyViewProvider?.MainTabsInteractor?.ChangeTabBarVisibility(visible);
    }
}
