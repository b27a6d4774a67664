/*
 * Drives the comment stream's filter screen against a stub server and checks both the app's lists
 * and the request bodies the server records. The test narrows the projects to a single project and
 * measure, applies, and checks that every newly recorded request carries exactly that selection
 * and that the All tab shows the matching records. It then resets the draft, discards it on Back,
 * and confirms the saved filters stay. Last, it removes the user from the workgroup on the server
 * so the next Apply is refused with 403, and waits for Crashlytics to record that failure.
 */
using Android.Host;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using Feature.CommentsStream.Droid.Filter;
using Feature.CommentsStream.Droid.Filter.Projects;
using Feature.CommentsStream.Droid.List;
using Xunit;
using R = _Microsoft.Android.Resource.Designer.Resource;

namespace Tests.Jobs;

// The comment stream's filters, from its menu item, against the server.
[Collection(nameof(Tests.Shared.SharedContainer))]
public class CommentStreamFiltersJobTests
{
    [Fact]
    public async Task Narrowed_to_one_project_and_measure_the_list_and_request_narrow_then_reset_is_discarded()
    {
        await using var s = await Server.StubServer.StartAsync(0);
        AppDriver.StartShellLoggedOut();
        AppDriver.LogIn(s.BaseUrl);
        AppDriver.PickClient("Northwind Retail");
        AppDriver.PressBottomBarItem(R.Id.menu_comment_stream);
        AppDriver.WaitShown<CommentStreamContainerFragment>();

        var filters = OpenFilters();
        // A fresh session starts with nothing narrowed, so both labels read "All". The rest of the
        // test compares against this summary string.
        AppDriver.WaitFor(() => Summary(filters) == "All Projects|All Types");
        AppDriver.Press(filters.FindViewById(R.Id.containerProjects)!);
        var projects = AppDriver.WaitShown<ProjectsFragment>().View!.FindViewById<RecyclerView>(R.Id.comment_stream_projects_recycler_view)!;
        AppDriver.WaitFor(() => AppDriver.Rows(projects).Count > 0); // the projects list fills after it shows
        View Project(string name) => AppDriver.Rows(projects).First(r => AppDriver.Text(r, R.Id.comment_stream_project_title_text_view) == name);
        // Flipping the switch of one project and picking a measure inside another leaves only the
        // second project selected. The summary on return shows this as "Store Experience
        // Survey|Surveys".
        AppDriver.Press(Project("Checkout Poll").FindViewById(R.Id.comment_stream_project_selected_switch)!);
        AppDriver.Press(Project("Store Experience Survey").FindViewById(R.Id.chevron)!);
        var measures = MainThread.RunAndWait(() => Project("Store Experience Survey").FindViewById<RecyclerView>(R.Id.core_measures_recycler_view)!);
        AppDriver.Press(AppDriver.Rows(measures).First(r => AppDriver.Text(r, R.Id.core_measure_text_view) == "LTR"));
        Launcher.Back();

        filters = AppDriver.WaitShown<CommentStreamFilterFragment>().View!;
        AppDriver.WaitFor(() => Summary(filters) == "Store Experience Survey|Surveys" && ApplyEnabled(filters)); // Apply is enabled by the change
        // The count is taken before Apply so the later checks only look at requests that Apply
        // causes.
        var sent = s.Store.CommentStreamRequests.Count;
        AppDriver.Press(filters.FindViewById(R.Id.btnApplyFilters)!);

        // Every tab reloads with exactly the selected project and measure.
        var container = AppDriver.WaitShown<CommentStreamContainerFragment>();
        // The pager holds four sentiment tabs, and each one reloads, so at least four new filter
        // requests are expected.
        AppDriver.WaitFor(() => s.Store.CommentStreamRequests.Count >= sent + 4);
        // Each request's "projects" array is flattened to "id:kpi,kpi" entries joined by ";". For
        // example, one project 501 with one KPI Q11 gives "501:Q11". Any extra project or KPI
        // would change the string and fail the check.
        Assert.All(s.Store.CommentStreamRequests.Skip(sent), b => Assert.Equal("501:Q11",
            string.Join(";", b!["projects"]!.AsArray().Select(p => $"{p!["id"]}:{string.Join(",", p["kpis"]!.AsArray())}"))));
        var all = MainThread.RunAndWait(() =>
            ((CommentStreamPagerAdapter)container.View!.FindViewById<ViewPager>(R.Id.comment_stream_content)!.Adapter!).CommentStreamFragments[0]);
        // The expected rows come straight from the stub's data: group 10, project 501, measure 11,
        // ordered by descending RecordId. This matches the newest-first order of the All tab.
        var expected = s.Store.Data.CommentStream.Where(f => f.GroupId == 10 && f.ProjectId == 501 && f.MeasureId == 11)
            .OrderByDescending(f => f.RecordId).Select(f => f.Essay).ToList();
        AppDriver.WaitFor(() => AppDriver.RowTexts(MainThread.RunAndWait(() => all.View!.FindViewById<RecyclerView>(R.Id.comment_stream_feedback_recyclerview)), R.Id.answer_textView)
            .SequenceEqual(expected));

        // Reset to default selects everything in the draft; going back asks, and discarding keeps the saved filters.
        filters = OpenFilters();
        AppDriver.WaitFor(() => Summary(filters) == "Store Experience Survey|Surveys");
        // Reset only changes the unsaved draft. The saved filters stay "Store Experience
        // Survey|Surveys" until Apply is pressed.
        AppDriver.PressMenu(R.Id.filters_reset_menu_item);
        AppDriver.WaitFor(() => Summary(filters) == "All Projects|All Types");
        Launcher.Back();
        // Back with a changed draft raises a dialog, and its positive button is the discard
        // choice. Reopening the filters then shows the previously saved selection.
        var dialog = global::AndroidX.AppCompat.App.AlertDialog.Showing.Last();
        AppDriver.Press(dialog.GetButton((int)global::Android.Content.DialogButtonType.Positive)!);
        AppDriver.WaitShown<CommentStreamContainerFragment>();
        filters = OpenFilters();
        AppDriver.WaitFor(() => Summary(filters) == "Store Experience Survey|Surveys");

        // A project added back, then the server refuses the person (out of the workgroup): the app catches
        // it, and Crashlytics has it.
        AppDriver.Press(filters.FindViewById(R.Id.containerProjects)!);
        projects = AppDriver.WaitShown<ProjectsFragment>().View!.FindViewById<RecyclerView>(R.Id.comment_stream_projects_recycler_view)!;
        AppDriver.WaitFor(() => AppDriver.Rows(projects).Count > 0);
        AppDriver.Press(Project("Checkout Poll").FindViewById(R.Id.comment_stream_project_selected_switch)!);
        Launcher.Back();
        filters = AppDriver.WaitShown<CommentStreamFilterFragment>().View!;
        AppDriver.WaitFor(() => Summary(filters) == "All Projects|All Types" && ApplyEnabled(filters)); // Apply is enabled by the change
        // Exceptions recorded earlier are counted first and skipped later, so only a failure
        // caused by this Apply can satisfy the wait.
        var crashes = Firebase.Crashlytics.FirebaseCrashlytics.Instance.RecordedExceptions.Count;
        // The workgroup is removed under the store's Gate lock, which serialises the test's change
        // with the server's own access to the data. After this, the server answers the next filter
        // POST for group 10 with 403.
        lock (s.Store.Gate) s.Store.Data.Users.Single(u => u.Id == 1).Workgroups.RemoveAll(w => w.Id == 10);
        AppDriver.Press(filters.FindViewById(R.Id.btnApplyFilters)!);
        AppDriver.WaitFor(() => Firebase.Crashlytics.FirebaseCrashlytics.Instance.RecordedExceptions.Skip(crashes).Any(r => r.exception.Message!.Contains("403 (Forbidden): POST " + s.BaseUrl + "/api/group/10/commentStream/filter")));
        AppDriver.LogOut();
    }

    /// <summary>
    /// Opens the filter screen from the toolbar menu and waits until its fragment is shown. It
    /// returns the fragment's view, so callers can read it right away.
    /// </summary>
    static View OpenFilters()
    {
        AppDriver.PressMenu(R.Id.comment_stream_filter_menu_item);
        return AppDriver.WaitShown<CommentStreamFilterFragment>().View!;
    }

    /// <summary>
    /// Enabled is read on the main thread, like every other view property in these tests.
    /// </summary>
    static bool ApplyEnabled(View filters) => MainThread.RunAndWait(() => filters.FindViewById(R.Id.btnApplyFilters)!.Enabled);

    /// <summary>
    /// Joins the projects label and the channels label with "|" so one string comparison checks
    /// both.
    /// </summary>
    static string Summary(View filters) =>
        $"{AppDriver.Text(filters, R.Id.lblProjectsSelected)}|{AppDriver.Text(filters, R.Id.lblChannelsSelected)}";
}
