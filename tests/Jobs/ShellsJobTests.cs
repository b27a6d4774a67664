using Android.Content;
using Android.Host;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using Feature.Cases.Droid.Details;
using Feature.Cases.Droid.List;
using Feature.CommentsStream.Droid.Details;
using Feature.CommentsStream.Droid.List;
using Jalvenex.Droid;
using Jalvenex.LegacyUI.Droid.Auth;
using Jalvenex.Shared.Auth;
using Jalvenex.Shared.DependencyInjection;
using Jalvenex.Shared.Models.Shared;
using Jalvenex.Shared.Services;
using KotlinModule;
using Xunit;
using R = _Microsoft.Android.Resource.Designer.Resource;
using Strings = Jalvenex.Shared.Strings;

namespace Tests.Jobs;

// Shells, side menu, tabs and logout: both shells from the start.
[Collection(nameof(Tests.Shared.SharedContainer))]
public class ShellsJobTests
{
    static string? Title() => MainThread.RunAndWait(() => ((AppCompatActivity)Launcher.Top!).SupportActionBar!.Title);
    static View Find(int id) => MainThread.RunAndWait(() => Launcher.Top!.FindViewById(id)!);

    [Fact]
    public async Task Both_shells_switch_modules_set_titles_and_tab_bar_open_legal_and_log_out_to_login()
    {
        await using var s = await Server.StubServer.StartAsync(0);

        // Legacy shell: login, client, cases with drawer, bottom bar and footer.
        AppDriver.StartShellLoggedOut();
        // A new install's stored module (other job tests leave their own choice stored).
        Dependency.Resolve<PreferencesService>().SelectedModule = PrimaryModule.CommentStream;
        AppDriver.LogIn(s.BaseUrl);
        AppDriver.PickClient("Northwind Retail");
        // The startup module (the stored choice, else the comment stream), with the bottom bar.
        AppDriver.WaitShown<CommentStreamContainerFragment>();
        AppDriver.WaitFor(() => Title() == Strings.CommentStream);
        Assert.Null(AppDriver.Shown<CasesFragment>());
        var bottom = Find(R.Id.shell_bottom_tab_bar);
        Assert.True(MainThread.RunAndWait(() => bottom.IsShown));
        var drawer = Find(R.Id.button_open_menu);
        Assert.Equal("Anna Berg", AppDriver.Text(drawer, R.Id.shell_nav_header_title_text_view));
        Assert.Equal("Northwind Retail", AppDriver.Text(drawer, R.Id.shell_nav_header_subtitle_text_view));
        Assert.Equal("AB", AppDriver.Text(drawer, R.Id.shell_nav_header_initials_tv));
        AppDriver.WaitFor(() => AppDriver.Text(drawer, R.Id.shell_nav_footer_version_number) == $"{Strings.Version} 1.0.0 (1)");
        Assert.StartsWith("\u00a9 ", AppDriver.Text(drawer, R.Id.shell_nav_footer_copyright));

        // Module switch in the bottom bar: cases, its title, the comment stream gone.
        AppDriver.Press(MainThread.RunAndWait(() => bottom.FindViewById(R.Id.menu_home)!));
        AppDriver.WaitShown<CasesFragment>();
        AppDriver.WaitFor(() => Title() == Strings.CasesShort);
        Assert.Null(AppDriver.Shown<CommentStreamContainerFragment>());
        Assert.Equal(PrimaryModule.Cases, Dependency.Resolve<PreferencesService>().SelectedModule);

        // Legal opens the browser on the legal address.
        AppDriver.Press(MainThread.RunAndWait(() => drawer.FindViewById(R.Id.menu_legal)!));
        Assert.Contains(Launcher.StartedIntents, i => i.Action == Intent.ActionView && i.Data?.ToString() == Strings.LegalUrl);

        // Logout: session and token gone, login shown.
        AppDriver.Press(MainThread.RunAndWait(() => drawer.FindViewById(R.Id.menu_logout)!));
        AppDriver.WaitShown<LoginFragment>();
        AppDriver.WaitFor(() => SetupKtSide.SecureValue(AuthManagerImp.SurveyManagementAccessTokenKey) == null);

        // Launcher activity on the Kotlin shell: signs in itself, cases then comment stream tabs.
        Launcher.FinishAll();
        SignInSide.Credentials = ("anna.berg@example.com", "wrong");
        try {
            // A refused sign-in: the shell shows no tab bar and no module (and the process goes on).
            Launcher.LaunchMain();
            Assert.True(MainActivitySide.Current is { Shown: null, IsTabBarVisible: false });
            Launcher.FinishAll();
            SignInSide.Credentials = ("anna.berg@example.com", "Passw0rd!");
            Assert.IsType<MainJalvenexActivity>(Launcher.LaunchMain());
        } finally {
            SignInSide.Credentials = null;
        }
        AppDriver.WaitFor(() => MainActivitySide.Current?.Shown is CasesFragment && Title() == Strings.CasesShort);
        Assert.NotNull(SetupKtSide.SecureValue(AuthManagerImp.SurveyManagementAccessTokenKey));
        Assert.True(MainActivitySide.Current!.IsTabBarVisible);
        MainActivitySide.SelectTab(1);
        AppDriver.WaitFor(() => MainActivitySide.Current!.Shown is CommentStreamContainerFragment && Title() == Strings.CommentStream);
        Assert.Equal(PrimaryModule.CommentStream, Dependency.Resolve<PreferencesService>().SelectedModule);

        // Home toggles the side drawer on a drawer screen.
        var content = (ViewGroup)Find(global::Android.Resource.Id.Content);
        var toolbar = MainThread.RunAndWait(() => (AndroidX.AppCompat.Widget.Toolbar)((ViewGroup)content.GetChildAt(0)!).GetChildAt(0)!);
        MainThread.RunAndWait(() => toolbar.PerformNavigationClick());
        Assert.True(MainActivitySide.Current!.IsSideDrawerOpen);
        AppDriver.LeaveLoggedOut();
    }

    [Fact]
    public async Task Launcher_shell_opens_a_case_and_a_records_details_and_Back_returns()
    {
        await using var s = await Server.StubServer.StartAsync(0);
        // A client is picked on the legacy shell (the launcher shell picks none); the launcher icon then
        // opens the launcher shell on that session.
        AppDriver.StartShellLoggedOut();
        AppDriver.LogIn(s.BaseUrl);
        AppDriver.PickClient("Northwind Retail");
        AppDriver.OpenCases();
        Launcher.FinishAll();
        Launcher.LaunchMain();
        AppDriver.TapRow(AppDriver.WaitShown<CasesSection>().View!.FindViewById<RecyclerView>(R.Id.cases_tab_section_recycler_view)!, "#1001:Damaged parcel on delivery");
        AppDriver.WaitFor(() => MainActivitySide.Current!.Shown is CaseDetailContainerFragment && Title() == "#1001:Damaged parcel on delivery");
        Launcher.Back();
        AppDriver.WaitFor(() => MainActivitySide.Current!.Shown is CasesFragment);
        MainActivitySide.SelectTab(1);
        AppDriver.TapRow(AppDriver.WaitShown<CommentStreamContainerFragment>().View!, "Happy visit number 16.");
        Assert.Equal("\"Happy visit number 16.\"", AppDriver.Text(AppDriver.WaitShown<CustomerFeedbackDetailFragment>().View!, R.Id.answer_textView));
        Launcher.Back();
        AppDriver.WaitFor(() => MainActivitySide.Current!.Shown is CommentStreamContainerFragment);
        // Logged out on the legacy shell (which deregisters push, as other jobs expect).
        Launcher.FinishAll();
        Launcher.Launch("com.syravex.xm.jalvenex.ShellActivity");
        AppDriver.LogOut();
        AppDriver.WaitFor(() => SetupKtSide.SecureValue(AuthManagerImp.SurveyManagementAccessTokenKey) == null);
        AppDriver.LeaveLoggedOut();
    }
}
