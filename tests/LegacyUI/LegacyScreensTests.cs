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

namespace Tests.LegacyUI;

[Collection(nameof(Tests.Shared.SharedContainer))]
public class LegacyScreensTests
{
    static T? Shown<T>() where T : Fragment =>
        MainThread.RunAndWait(() => Launcher.Top is FragmentActivity a ? Find<T>(a.SupportFragmentManager) : null);

    static T? Find<T>(FragmentManager m) where T : Fragment =>
        m.Fragments.OfType<T>().FirstOrDefault(f => f.IsVisible) ?? m.Fragments.Select(f => Find<T>(f.ChildFragmentManager)).FirstOrDefault(f => f != null);

    static void Press(View view) => MainThread.RunAndWait(() => view.PerformClick());

    [Fact]
    public async Task Shell_shows_login_then_after_signing_in_the_client_list_with_the_views_their_code_looks_up()
    {
        await using var server = await Server.StubServer.StartAsync(0);
        Tests.Start.AppProcess.Start();
        MainThread.RunAndWait(() => Dependency.Resolve<AuthManager>().Logout());
        Launcher.Launch("com.syravex.xm.jalvenex.ShellActivity");

        Assert.True(MainThread.WaitUntil(() => Shown<LoginFragment>() != null), Launcher.Describe());
        var login = Shown<LoginFragment>()!.View!;
        int[] loginIds = { R.Id.login_scroll_view, R.Id.login_content_view, R.Id.login_action_button, R.Id.login_username_group,
            R.Id.login_password_group, R.Id.login_error_text_view, R.Id.login_base_url_help_text, R.Id.login_base_url_help_link,
            R.Id.login_base_url_edit_text, R.Id.login_username_edit_text, R.Id.login_password_edit_text, R.Id.login_progress_bar,
            R.Id.login_overlay_view };
        Assert.All(loginIds, id => Assert.NotNull(login.FindViewById(id)));

        var button = login.FindViewById<Button>(R.Id.login_action_button)!;
        MainThread.RunAndWait(() => login.FindViewById<EditText>(R.Id.login_base_url_edit_text)!.Text = server.BaseUrl);
        Press(button);
        Assert.True(MainThread.WaitUntil(() => login.FindViewById(R.Id.login_username_edit_text)!.IsShown), Launcher.Describe());
        MainThread.RunAndWait(() => login.FindViewById<EditText>(R.Id.login_username_edit_text)!.Text = "anna.berg@example.com");
        Press(button);
        Assert.True(MainThread.WaitUntil(() => login.FindViewById(R.Id.login_password_edit_text)!.IsShown), Launcher.Describe());
        MainThread.RunAndWait(() => login.FindViewById<EditText>(R.Id.login_password_edit_text)!.Text = "Passw0rd!");
        Press(button);

        Assert.True(MainThread.WaitUntil(() => Shown<ClientsListFragment>() != null, TimeSpan.FromSeconds(30)), Launcher.Describe());
        var clients = Shown<ClientsListFragment>()!.View!;
        Assert.All(new[] { R.Id.clients_list_loading_indicator, R.Id.clients_list_error_view, R.Id.clients_list_recycler_view,
            R.Id.clients_list_ptrframelayout }, id => Assert.NotNull(clients.FindViewById(id)));
        var list = clients.FindViewById<RecyclerView>(R.Id.clients_list_recycler_view)!;
        Assert.True(MainThread.WaitUntil(() => list.ChildCount > 0), Launcher.Describe());
        Assert.NotNull(list.GetChildAt(0)!.FindViewById<TextView>(R.Id.common_item_text_view));
    }
}
