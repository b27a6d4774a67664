using Android.Host;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Jalvenex.LegacyUI.Droid.Auth;
using Jalvenex.LegacyUI.Droid.Client;
using Jalvenex.Shared.Auth;
using Jalvenex.Shared.DependencyInjection;
using Xunit;
using R = _Microsoft.Android.Resource.Designer.Resource;

namespace Tests.Jobs;

/// <summary>What a person does on the stand-in host, for the job tests: find the shown fragment,
/// type, press, and the common first steps (start the legacy shell, log in, pick a client).</summary>
static class AppDriver
{
    public static T? Shown<T>() where T : Fragment =>
        MainThread.RunAndWait(() => Launcher.Top is FragmentActivity a ? Find<T>(a.SupportFragmentManager) : null);

    static T? Find<T>(FragmentManager m) where T : Fragment =>
        m.Fragments.OfType<T>().FirstOrDefault(f => f.IsVisible) ?? m.Fragments.Select(f => Find<T>(f.ChildFragmentManager)).FirstOrDefault(f => f != null);

    public static T WaitShown<T>(int seconds = 30) where T : Fragment
    {
        Assert.True(MainThread.WaitUntil(() => Shown<T>() != null, TimeSpan.FromSeconds(seconds)), Launcher.Describe());
        return Shown<T>()!;
    }

    /// <summary>A finger's tap: it reaches only a shown, enabled view (the test fails otherwise).</summary>
    public static void Press(View view)
    {
        var missed = MainThread.RunAndWait<string?>(() =>
        {
            if (!view.IsShown || !view.Enabled) return view.IsShown ? "disabled" : "hidden";
            view.PerformClick();
            return null;
        });
        if (missed != null) Assert.Fail($"Tapped a {missed} {view.GetType().Name} (id {view.Id}):\n{Launcher.Describe()}");
        MainThread.WaitIdle();
    }

    /// <summary>Presses the shown view of the top activity whose text is the given one (a tab, a menu entry).</summary>
    public static void PressText(string text)
    {
        View? view = null;
        WaitFor(() => (view = MainThread.RunAndWait(() => Launcher.Top is global::Android.App.Activity a ? TextViews(a.DecorView).FirstOrDefault(t => t.Text == text) : null)) != null);
        Press(view!);
    }

    /// <summary>Taps the field (it takes the focus) and types.</summary>
    public static void Type(View root, int id, string text) => MainThread.RunAndWait(() => { var e = root.FindViewById<EditText>(id)!; e.RequestFocus(); e.Text = text; });

    public static void WaitFor(Func<bool> condition, int seconds = 30) =>
        Assert.True(MainThread.WaitUntil(condition, TimeSpan.FromSeconds(seconds)), Launcher.Describe());

    /// <summary>Starts the app process with no session and the legacy shell, showing login.</summary>
    public static LoginFragment StartShellLoggedOut()
    {
        Tests.Start.AppProcess.Start();
        LogOut();
        MainThread.RunAndWait(() => Dependency.Resolve<AuthManager>().Logout());
        if (Launcher.Top is not Jalvenex.LegacyUI.Droid.Shell.ShellActivity)
        {
            Launcher.FinishAll();
            Launcher.Launch("com.syravex.xm.jalvenex.ShellActivity");
        }
        return WaitShown<LoginFragment>();
    }

    /// <summary>Closes the app's screens and ends the session, as a new process would find it (the
    /// process-wide menu holds no modules of the ended session). Job tests end with it too.</summary>
    public static void LeaveLoggedOut()
    {
        Launcher.FinishAll();
        MainThread.RunAndWait(() => Dependency.Resolve<AuthManager>().Logout());
        Dependency.Resolve<Easy.MessageHub.IMessageHub>().Publish(new Jalvenex.Shared.User.Session.UserSessionMessage(
            Jalvenex.Shared.User.Session.UserSessionEvent.Authorized, new List<Jalvenex.Shared.Models.Shared.PrimaryModule>()));
        MainThread.WaitIdle();
    }

    /// <summary>The three login steps on the login screen: address, username, password.</summary>
    public static void LogIn(string serverUrl, string user = "anna.berg@example.com", string password = "Passw0rd!")
    {
        // Push registration goes to the selected environment's server root; its hosts are placeholders,
        // so it is pointed at the server being logged in to.
        Jalvenex.Shared.Constants.DebugPresetRemotes.SelectedEnvironment = new PlatformSDK.Core.Environment("Local", serverUrl);
        var login = WaitShown<LoginFragment>().View!;
        var button = login.FindViewById<Button>(R.Id.login_action_button)!;
        WaitFor(() => MainThread.RunAndWait(() => login.FindViewById<ViewGroup>(R.Id.login_content_view)!.LayoutTransition) != null); // a person's pace
        Type(login, R.Id.login_base_url_edit_text, serverUrl);
        Press(button);
        WaitFor(() => login.FindViewById(R.Id.login_username_edit_text)!.IsShown);
        Type(login, R.Id.login_username_edit_text, user);
        Press(button);
        WaitFor(() => login.FindViewById(R.Id.login_password_edit_text)!.IsShown);
        Type(login, R.Id.login_password_edit_text, password);
        Press(button);
    }

    /// <summary>Taps the client row whose text is the given name on the client list.</summary>
    public static void PickClient(string name) =>
        TapRow(WaitShown<ClientsListFragment>().View!.FindViewById<RecyclerView>(R.Id.clients_list_recycler_view)!, name);

    /// <summary>After picking a client the shell shows the module chosen last (comment stream at first);
    /// a person taps Cases in the menu to get the case list.</summary>
    public static Feature.Cases.Droid.List.CasesFragment OpenCases()
    {
        WaitFor(() => Shown<Feature.Cases.Droid.List.CasesFragment>() != null || Shown<Feature.CommentsStream.Droid.List.CommentStreamContainerFragment>() != null);
        if (Shown<Feature.Cases.Droid.List.CasesFragment>() == null) PressText("Cases");
        return WaitShown<Feature.Cases.Droid.List.CasesFragment>();
    }

    /// <summary>Taps the shell's bottom-bar item (the legacy shell shows its modules there).</summary>
    public static void PressBottomBarItem(int itemId)
    {
        View? item = null;
        WaitFor(() => (item = MainThread.RunAndWait(() => (Launcher.Top as global::Android.App.Activity)?.FindViewById(itemId))) != null);
        Press(item!);
    }

    /// <summary>Chooses an enabled item of the shown options menu (as built from the activity and its fragments).</summary>
    public static void PressMenu(int itemId)
    {
        IMenuItem? item = null;
        WaitFor(() => (item = MainThread.RunAndWait(() => { (Launcher.Top as global::Android.App.Activity)?.InvalidateOptionsMenu(); return (Launcher.Top as global::Android.App.Activity)?.OptionsMenu?.FindItem(itemId); })) is { IsEnabled: true });
        MainThread.RunAndWait(() => ((global::Android.App.Activity)Launcher.Top!).OnMenuItemSelected(0, item!));
        MainThread.WaitIdle();
    }

    /// <summary>The text of the given view in each row of a list (rows without it left out; none without a list).</summary>
    public static string[] RowTexts(RecyclerView? list, int id) => list == null ? [] : MainThread.RunAndWait(() =>
        Enumerable.Range(0, list.ChildCount).Select(i => list.GetChildAt(i)!.FindViewById<TextView>(id)?.Text).Where(t => t != null).ToArray())!;

    /// <summary>The rows of a list (its shown children).</summary>
    public static List<View> Rows(RecyclerView list) =>
        MainThread.RunAndWait(() => Enumerable.Range(0, list.ChildCount).Select(i => list.GetChildAt(i)!).ToList());

    public static string? Text(View root, int id) => MainThread.RunAndWait(() => root.FindViewById<TextView>(id)?.Text);

    /// <summary>Logs out from the running shell's drawer: the shell shows login and the menu drops the
    /// user's modules (a new shell would otherwise replay them and open the startup module over login).</summary>
    public static void LogOut()
    {
        if (Launcher.Top is not Jalvenex.LegacyUI.Droid.Shell.ShellActivity shell) return;
        if (MainThread.RunAndWait(() => shell.FindViewById(R.Id.menu_logout)) is not { } logOut) return;
        Press(logOut);
        WaitShown<LoginFragment>();
    }

    /// <summary>Taps the cases tab of the shell's bottom bar and opens the case with the given title.</summary>
    public static void OpenCase(string title)
    {
        var bar = MainThread.RunAndWait(() => Launcher.Top!.FindViewById<Google.Android.Material.BottomNavigation.BottomNavigationView>(R.Id.shell_bottom_tab_bar)!);
        WaitFor(() => MainThread.RunAndWait(() => bar.SelectedItemId) != 0);
        MainThread.RunAndWait(() => bar.SelectedItemId = R.Id.menu_home);
        var list = WaitShown<Feature.Cases.Droid.List.CasesSection>().View!.FindViewById<RecyclerView>(R.Id.cases_tab_section_recycler_view)!;
        TapRow(list, title);
    }

    /// <summary>The shown texts under a view (visible text views, depth first).</summary>
    public static List<string> Texts(View root) => MainThread.RunAndWait(() => TextViews(root).Select(t => t.Text ?? "").ToList());

    static IEnumerable<TextView> TextViews(View v) =>
        !v.IsShown ? [] : v is ViewGroup g ? Enumerable.Range(0, g.ChildCount).SelectMany(i => TextViews(g.GetChildAt(i)!)) : v is TextView t ? [t] : [];

    /// <summary>The list row (the child of a RecyclerView) under root that shows the given text (null when none).</summary>
    public static View? Row(View root, string text) => MainThread.RunAndWait(() =>
    {
        View? row = TextViews(root).FirstOrDefault(t => t.Text == text);
        while (row != null && row.Parent is not RecyclerView) row = row.Parent as View;
        return row;
    });

    /// <summary>Taps the list row (the child of a RecyclerView) that shows the given text.</summary>
    public static void TapRow(View root, string text)
    {
        View? row = null;
        WaitFor(() => (row = Row(root, text)) != null);
        Press(row!);
    }
}
