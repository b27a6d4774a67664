using Android.Host;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using Calrofen.UltraPullToRefresh;
using Easy.MessageHub;
using Feature.Cases.Droid.List;
using Firebase.Analytics;
using Jalvenex.LegacyUI.Droid.Client;
using Jalvenex.Shared.DependencyInjection;
using Jalvenex.Shared.User.Session;
using Xunit;
using static Tests.Jobs.AppDriver;
using R = _Microsoft.Android.Resource.Designer.Resource;

namespace Tests.Jobs;

// After login, pick a client (workgroup) on the client list and switch it later.
[Collection(nameof(Tests.Shared.SharedContainer))]
public class ClientsJobTests
{
    [Fact]
    public async Task Person_searches_and_picks_a_client_and_the_cases_are_asked_for_that_workgroup()
    {
        await using var s = await Server.StubServer.StartAsync(0);
        try { await Run(s); } finally { LeaveLoggedOut(); }
    }

    static async Task Run(Server.StubServer s)
    {
        StartShellLoggedOut();
        LogIn(s.BaseUrl);

        // The first load fails (the server is down): the error view (with no Try again for this error); once
        // the server is back, the app opened again and a new login show the list.
        var fragment = WaitShown<ClientsListFragment>();
        await s.StopAsync();
        View View(int id) => fragment.View!.FindViewById(id)!;
        WaitFor(() => MainThread.RunAndWait(() => View(R.Id.clients_list_error_view).IsShown));
        await s.RestartAsync();
        Assert.NotEmpty(MainThread.RunAndWait(() => ((TextView)View(R.Id.tv_genericerror_title)).Text!));
        Launcher.FinishAll();
        Launcher.Launch("com.syravex.xm.jalvenex.ShellActivity");
        LogIn(s.BaseUrl);
        fragment = WaitShown<ClientsListFragment>();
        WaitFor(() => Rows(fragment).SequenceEqual(new[] { "Northwind Retail", "Harbor Health" }));
        Assert.False(MainThread.RunAndWait(() => View(R.Id.clients_list_error_view).IsShown));

        // A pull on the list fetches the user again: a workgroup renamed on the server shows its new name; the indicator closes.
        lock (s.Store.Gate) s.Store.Group(20).Name = "Harbor Health Care";
        Launcher.Pull(View(R.Id.clients_list_recycler_view));
        WaitFor(() => Rows(fragment).SequenceEqual(new[] { "Northwind Retail", "Harbor Health Care" }) && !MainThread.RunAndWait(() => ((PtrFrameLayout)View(R.Id.clients_list_ptrframelayout)).IsRefreshing));

        // Search narrows (case-insensitive); no match: an empty list.
        var search = MainThread.RunAndWait(() => (SearchView)((global::Android.App.Activity)Launcher.Top!).OptionsMenu!.FindItem(R.Id.clients_list_search)!.ActionView!);
        MainThread.RunAndWait(() => search.SetQuery("hARBOR", false));
        WaitFor(() => Rows(fragment).SequenceEqual(new[] { "Harbor Health Care" }));
        MainThread.RunAndWait(() => search.SetQuery("zzz", false));
        WaitFor(() => Rows(fragment).Length == 0);
        MainThread.RunAndWait(() => search.SetQuery("harbor", false));
        WaitFor(() => Rows(fragment).Length == 1);

        var hub = Dependency.Resolve<IMessageHub>();
        var events = new List<UserSessionEvent>();
        var sub = hub.Subscribe<UserSessionMessage>(m => { lock (events) events.Add(m.Event); });
        try
        {
            MainThread.RunAndWait(() => search.SetQuery("", false));
            PickClient("Northwind Retail");
            PressText("Cases");
            WaitShown<CasesFragment>();
            WaitFor(() => s.Requests.Any(r => r.StartsWith("POST /api/group/10/cases/filter/")));
        }
        finally { hub.Unsubscribe(sub); }
        var session = Dependency.Resolve<UserSession>();
        Assert.Equal((10L, "Northwind Retail", s.Store.Group(10).DatabaseName), (session.WorkgroupId, session.WorkgroupName, session.DatabaseName));
        lock (events) Assert.Equal(new[] { UserSessionEvent.WorkgroupSelected, UserSessionEvent.Authorizing }, events.Where(e => e is UserSessionEvent.WorkgroupSelected or UserSessionEvent.Authorizing).Take(2));
        var analytics = FirebaseAnalytics.GetInstance(Launcher.Top!);
        Assert.Equal(("10", "Northwind Retail"), (analytics.UserProperties["WorkgroupId"], analytics.UserProperties["WorkgroupName"]));
        Assert.DoesNotContain(s.Requests, r => r.StartsWith("POST /api/group/20/"));

        // Switching client from the drawer header: Harbor Health Care (comment stream only); the next list request is for it.
        Press(MainThread.RunAndWait(() => ((global::Android.App.Activity)Launcher.Top!).FindViewById(R.Id.shell_nav_header_subtitle_clickable_area)!));
        PickClient("Harbor Health Care");
        WaitFor(() => s.Requests.Any(r => r.StartsWith("POST /api/group/20/commentStream/filter")));
        Assert.Equal((20L, "Harbor Health Care"), (session.WorkgroupId, session.WorkgroupName));
    }

    static string[] Rows(ClientsListFragment f) =>
        RowTexts(f.View!.FindViewById<RecyclerView>(R.Id.clients_list_recycler_view), R.Id.common_item_text_view);
}
