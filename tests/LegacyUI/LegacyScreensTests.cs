/*
 * Checks the legacy screens. One test signs in against the stub server and checks that the login
 * and client-list screens contain the view ids their code looks up. The other drives a
 * notification banner attached to a RecyclerView: a show is requested from inside the list's own
 * layout pass, and the test checks whether the banner is added.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Jalvenex.LegacyUI.Droid.Client;
using Jalvenex.LegacyUI.Droid.CustomViews.NotificationView;
using PlatformSDK.Droid.CustomViews.NotificationView;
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
        // The login fragment is already shown on a logged-out start, so its view can be searched
        // at once, before any server call.
        var login = AppDriver.StartShellLoggedOut().View!;
        int[] loginIds = { R.Id.login_scroll_view, R.Id.login_content_view, R.Id.login_action_button, R.Id.login_username_group,
            R.Id.login_password_group, R.Id.login_error_text_view, R.Id.login_base_url_help_text, R.Id.login_base_url_help_link,
            R.Id.login_base_url_edit_text, R.Id.login_username_edit_text, R.Id.login_password_edit_text, R.Id.login_progress_bar,
            R.Id.login_overlay_view };
        Assert.All(loginIds, id => Assert.NotNull(login.FindViewById(id)));

        AppDriver.LogIn(server.BaseUrl);

        var clients = AppDriver.WaitShown<ClientsListFragment>().View!;
        Assert.All(new[] { R.Id.clients_list_loading_indicator, R.Id.clients_list_error_view, R.Id.clients_list_recycler_view,
            R.Id.clients_list_ptrframelayout }, id => Assert.NotNull(clients.FindViewById(id)));
        var list = clients.FindViewById<RecyclerView>(R.Id.clients_list_recycler_view)!;
        // Rows come from an asynchronous load, so the test waits for the first child before
        // looking inside it.
        AppDriver.WaitFor(() => list.ChildCount > 0);
        Assert.NotNull(list.GetChildAt(0)!.FindViewById<TextView>(R.Id.common_item_text_view));
        // Returns the shell to the logged-out state that the other tests in the shared collection
        // start from.
        AppDriver.LeaveLoggedOut();
    }

    [Fact]
    public void Banner_hidden_after_a_show_asked_during_layout_stays_hidden()
    {
        var list = new RecyclerView(global::Android.App.Application.Context);
        // -1 and -2 are MATCH_PARENT and WRAP_CONTENT, so the banner spans the list's width and
        // takes its own height.
        var banner = new ViewGroupNotificationConnector(list, 0, new ViewGroup.LayoutParams(-1, -2));
        banner.Setup(new ConnectorArgs("No connection", null));
        list.SetAdapter(new ShowBannerWhileBound(banner));

        // The hide comes first. The show only arrives later, through binding during Layout.
        banner.SetVisible(false, false);
        list.Layout(0, 0, 100, 100);

        // The adapter has one row, so a banner view added to the list would make the count 2.
        Assert.Equal(1, list.ChildCount);
    }

    // One row whose binding (part of the list's layout pass) asks for the banner.
    private sealed class ShowBannerWhileBound(ViewGroupNotificationConnector banner) : RecyclerView.Adapter
    {
        public override int ItemCount => 1;
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) => new Row(new View(parent.Context));
        /// <summary>
        /// Binding runs inside the list's layout pass, so the show request arrives while the
        /// RecyclerView is laying out its children.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position) => banner.SetVisible(true, false);
        private sealed class Row(View view) : RecyclerView.ViewHolder(view);
    }
}
