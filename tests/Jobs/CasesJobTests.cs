using Android.Host;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Calrofen.UltraPullToRefresh;
using Feature.Cases.Droid.Details;
using Feature.Cases.Droid.Integration;
using Feature.Cases.Droid.List;
using Xunit;

namespace Tests.Jobs;

// From the start, the cases screen shows a tab per status with the server's counts, pages
// a status's cases ten at a time, refreshes after the server's data changed, and opens a case.
[Collection(nameof(Tests.Shared.SharedContainer))]
public class CasesJobTests
{
    static CasesResourcesIntegrator Ids => CasesResourcesIntegrator.Instance;

    internal static string[] Tabs(CasesFragment f)
    {
        var tabs = f.View!.FindViewById<RecyclerView>(Ids.id_cases_tab_host_action_bar)!;
        var titles = AppDriver.RowTexts(tabs, Ids.id_cases_tab_host_action_bar_item_title_tv);
        var counts = AppDriver.RowTexts(tabs, Ids.id_cases_tab_host_action_bar_item_count_tv);
        return titles.Zip(counts, (t, c) => $"{t} {c}").ToArray();
    }

    /// <summary>The list of the status page the pager shows.</summary>
    internal static RecyclerView? SectionList(CasesFragment f) => MainThread.RunAndWait(() =>
    {
        var pager = f.View!.FindViewById<AndroidX.ViewPager.Widget.ViewPager>(Ids.id_cases_tab_host_content)!;
        return (pager.PageAt(pager.CurrentItem) as CasesSection)?.View?.FindViewById<RecyclerView>(Ids.id_cases_tab_section_recycler_view);
    });

    [Fact]
    public async Task Tabs_and_counts_follow_the_server_a_status_pages_past_ten_refreshes_and_opens_a_case()
    {
        await using var s = await Server.StubServer.StartAsync(0);
        AppDriver.StartShellLoggedOut();
        AppDriver.LogIn(s.BaseUrl);
        AppDriver.PickClient("Northwind Retail");
        var cases = AppDriver.OpenCases();
        AppDriver.WaitFor(() => Tabs(cases).SequenceEqual(new[] { "OPEN 3", "CLOSED 2", "ON HOLD 12" }));

        // The On Hold tab: the server's newest first, ten a page; scrolling to the end loads the rest.
        var tabs = cases.View!.FindViewById<RecyclerView>(Ids.id_cases_tab_host_action_bar)!;
        AppDriver.Press(MainThread.RunAndWait(() => tabs.GetChildAt(2))!);
        string[] Expected() { lock (s.Store.Gate) return s.Store.Data.Cases.Where(c => c.GroupId == 10 && c.Status == 2)
            .OrderByDescending(c => c.Created).ThenByDescending(c => c.Id).Select(c => $"#{c.Id}:{c.Title}").ToArray(); }
        var title = Ids.id_cases_tab_section_list_item_title_tv;
        RecyclerView? list = null;
        AppDriver.WaitFor(() => AppDriver.RowTexts(list = SectionList(cases), title).SequenceEqual(Expected().Take(10)));
        MainThread.RunAndWait(() => list!.ScrollBy(0, 500));
        AppDriver.WaitFor(() => AppDriver.RowTexts(list = SectionList(cases), title).SequenceEqual(Expected()));

        // The server's data changes; back at the top, a pull on the list reloads page one and the counts.
        lock (s.Store.Gate) s.Store.Case(10, 1001).Status = 2;
        MainThread.RunAndWait(() => list!.ScrollBy(0, -500));
        Launcher.Pull(list!);
        AppDriver.WaitFor(() => Tabs(cases).SequenceEqual(new[] { "OPEN 2", "CLOSED 2", "ON HOLD 13" })
            && AppDriver.RowTexts(list = SectionList(cases), title).SequenceEqual(Expected().Take(10)) && !MainThread.RunAndWait(() => ((PtrFrameLayout)list!.Parent!).IsRefreshing));

        // Tapping a row opens that case's details.
        AppDriver.Press(MainThread.RunAndWait(() => list!.GetChildAt(0))!);
        AppDriver.WaitShown<CaseDetailContainerFragment>();
        AppDriver.WaitFor(() => Launcher.Describe().Contains(Expected()[0].Split(':', 2)[1]));
        AppDriver.LogOut();
    }
}
