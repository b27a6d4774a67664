using Android.Host;
using Android.Views;
using Android.Widget;
using Feature.Cases.Droid.List;
using Jalvenex.LegacyUI.Droid.Client;
using Jalvenex.LegacyUI.Droid.Auth;
using Jalvenex.Shared;
using Jalvenex.Shared.Auth;
using Jalvenex.Shared.DependencyInjection;
using Jalvenex.Shared.User.Session;
using Xunit;
using static Tests.Jobs.AppDriver;
using R = _Microsoft.Android.Resource.Designer.Resource;

namespace Tests.Jobs;

// Log in on the legacy shell's login screen, step by step, and stay logged in.
[Collection(nameof(Tests.Shared.SharedContainer))]
public class LoginJobTests
{
    [Fact]
    public async Task Person_logs_in_step_by_step_and_a_second_start_skips_login()
    {
        await using var s = await Server.StubServer.StartAsync(0);
        try { await Run(s); } finally { LeaveLoggedOut(); }
    }

    static async Task Run(Server.StubServer s)
    {
        // Ben logs in and leaves the app at the client list; on the next start the login shows.
        StartShellLoggedOut();
        LogIn(s.BaseUrl, "ben.okafor@example.com", "Secret#2");
        var bens = WaitShown<ClientsListFragment>().View!;
        WaitFor(() => Row(bens, "Northwind Retail") != null);
        Launcher.FinishAll();
        Launcher.Launch("com.syravex.xm.jalvenex.ShellActivity");
        // The login screen shown now (the shell may put up a new one, e.g. on a session message).
        View login() => (Shown<LoginFragment>() ?? WaitShown<LoginFragment>()).View!;
        var session = Dependency.Resolve<UserSession>();
        string Text(int id) { var v = login(); return MainThread.RunAndWait(() => v.FindViewById<TextView>(id)!.Text ?? ""); }
        bool Visible(int id) { var v = login(); return MainThread.RunAndWait(() => v.FindViewById(id)!.IsShown); }
        Button button() => login().FindViewById<Button>(R.Id.login_action_button)!;
        bool Enabled() { var b = button(); return MainThread.RunAndWait(() => b.Enabled); }

        // First screen: no password step (the address step, with the user name step when an address is stored).
        WaitFor(() => !Visible(R.Id.login_password_edit_text));
        WaitFor(() => MainThread.RunAndWait(() => login().FindViewById<ViewGroup>(R.Id.login_content_view)!.LayoutTransition) != null); // a person's pace
        Assert.Equal(Strings.button_next, Text(R.Id.login_action_button));

        // The person goes to the address field and empties it: only the address step.
        var address = login().FindViewById(R.Id.login_base_url_edit_text)!;
        MainThread.RunAndWait(() => { address.ClearFocus(); address.RequestFocus(); });
        Type(login(), R.Id.login_base_url_edit_text, "x"); // the field may show nothing while the model holds the stored address
        Type(login(), R.Id.login_base_url_edit_text, "");
        WaitFor(() => !Visible(R.Id.login_username_edit_text));
        WaitFor(() => !Enabled()); // Next is disabled while the field is empty: no message, same step
        Assert.False(Visible(R.Id.login_error_text_view));
        Assert.False(Visible(R.Id.login_username_edit_text));
        Assert.True(Visible(R.Id.login_base_url_help_text));

        // Not https: the message, still on the address step.
        var http = "http://" + new Uri(s.BaseUrl).Authority;
        Type(login(), R.Id.login_base_url_edit_text, http);
        Press(button());
        WaitFor(() => Visible(R.Id.login_error_text_view));
        Assert.Equal("Application does not support 'http' protocol, please use another URL or contact your system administrator.", Text(R.Id.login_error_text_view));
        Assert.False(Visible(R.Id.login_username_edit_text));

        // The server's address: the user name step.
        Type(login(), R.Id.login_base_url_edit_text, s.BaseUrl);
        Press(button());
        WaitFor(() => Visible(R.Id.login_username_edit_text) && !Visible(R.Id.login_error_text_view));
        Assert.False(Visible(R.Id.login_password_edit_text));
        Assert.False(Enabled()); // empty user name
        Assert.Equal(Strings.LoginBasePasswordHelpLinkText, Text(R.Id.login_base_url_help_link));

        Type(login(), R.Id.login_username_edit_text, "anna.berg@example.com");
        Press(button());
        WaitFor(() => Visible(R.Id.login_password_edit_text));
        Assert.Equal(Strings.login_login, Text(R.Id.login_action_button));

        // A wrong password: the server refuses, its message shows, still on the password step.
        Type(login(), R.Id.login_password_edit_text, "wrong");
        Press(button());
        WaitFor(() => Visible(R.Id.login_error_text_view) && Text(R.Id.login_action_button) == Strings.login_login);
        Assert.NotEmpty(Text(R.Id.login_error_text_view));
        Assert.NotNull(Shown<LoginFragment>());

        Type(login(), R.Id.login_password_edit_text, "Passw0rd!");
        var sent = s.Requests.Count;
        Press(button());
        // Two workgroups: the client list, Anna's (her user is asked for).
        var clients = WaitShown<ClientsListFragment>().View!;
        WaitFor(() => Row(clients, "Harbor Health") != null);
        Assert.Contains("GET /api/users/current", s.Requests.Skip(sent));
        var stored = await Dependency.Resolve<SecureStorage>().GetAsync<AuthResponse>(AuthProxyKey);
        Assert.False(string.IsNullOrEmpty(stored.AccessToken));
        WaitFor(() => session.UserEmail == "anna.berg@example.com");
        Assert.Equal(s.BaseUrl, session.BaseUrl);

        PickClient("Northwind Retail");
        PressText("Cases");
        WaitShown<CasesFragment>();
        var shell = (global::Android.App.Activity)Launcher.Top!; // the side menu's header is hers
        Assert.Equal(("AB", "Anna Berg"), (AppDriver.Text(shell.DecorView, R.Id.shell_nav_header_initials_tv), AppDriver.Text(shell.DecorView, R.Id.shell_nav_header_title_text_view)));

        // A second start of the app with the stored session (user and workgroup): no login, the cases.
        Launcher.FinishAll();
        Launcher.Launch("com.syravex.xm.jalvenex.ShellActivity");
        WaitShown<CasesFragment>();
        Assert.Null(Shown<LoginFragment>());
    }

    const string AuthProxyKey = KotlinModule.AuthProxySide.AccessTokenKey;
}
