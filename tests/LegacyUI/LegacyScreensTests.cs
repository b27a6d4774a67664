using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Jalvenex.LegacyUI.Droid.Client;
using Tests.Jobs;
using Xunit;
using R = _Microsoft.Android.Resource.Designer.Resource;

namespace Tests.LegacyUI;

[Collection(nameof(Tests.Shared.SharedContainer))]
public class LegacyScreensTests
{
    [Fact]
    public async Task Shell_shows_login_then_after_signing_in_the_client_list_with_the_views_their_code_looks_up()
    {
        await using var server = await Server.StubServer.StartAsync(0);
        // Starting logged out shows the login fragment first.
        var login = AppDriver.StartShellLoggedOut().View!;
        int[] loginIds = { R.Id.login_scroll_view, R.Id.login_content_view, R.Id.login_action_button, R.Id.login_username_group,
            R.Id.login_password_group, R.Id.login_error_text_view, R.Id.login_base_url_help_text, R.Id.login_base_url_help_link,
            R.Id.login_base_url_edit_text, R.Id.login_username_edit_text, R.Id.login_password_edit_text, R.Id.login_progress_bar,
            R.Id.login_overlay_view };
        // The login code looks each of these up by id. A view missing from the layout would come
        // back null there.
        Assert.All(loginIds, id => Assert.NotNull(login.FindViewById(id)));

        AppDriver.LogIn(server.BaseUrl);

        var clients = AppDriver.WaitShown<ClientsListFragment>().View!;
        Assert.All(new[] { R.Id.clients_list_loading_indicator, R.Id.clients_list_error_view, R.Id.clients_list_recycler_view,
            R.Id.clients_list_ptrframelayout }, id => Assert.NotNull(clients.FindViewById(id)));
        var list = clients.FindViewById<RecyclerView>(R.Id.clients_list_recycler_view)!;
        // Rows arrive from the server later, so the test waits for the first one before reading
        // it.
        AppDriver.WaitFor(() => list.ChildCount > 0);
        Assert.NotNull(list.GetChildAt(0)!.FindViewById<TextView>(R.Id.common_item_text_view));
        // Later tests in the collection expect to start logged out.
        AppDriver.LeaveLoggedOut();
    }
}
