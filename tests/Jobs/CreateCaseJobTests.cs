using Android.Content;
using Android.Host;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Feature.Cases.Droid.CreateCase;
using Feature.Cases.Droid.Details;
using Feature.Cases.Droid.Integration;
using Feature.Cases.Droid.List;
using Jalvenex.LegacyUI.Droid.Assignees;
using Jalvenex.LegacyUI.Droid.Edit.Text;
using Jalvenex.LegacyUI.Droid.OptionSelection;
using Xunit;
using R = _Microsoft.Android.Resource.Designer.Resource;

namespace Tests.Jobs;

// From the cases screen's add button, an incomplete form is refused with the code's
// message and nothing sent; a complete one is posted and shows in the list and on the server.
[Collection(nameof(Tests.Shared.SharedContainer))]
public class CreateCaseJobTests
{
    static RecyclerView Form() => AppDriver.WaitShown<CreateCaseFragment>().View!.FindViewById<RecyclerView>(R.Id.create_case_recycler_view)!;

    [Fact]
    public async Task An_incomplete_form_is_refused_then_a_new_case_is_posted_and_listed()
    {
        await using var s = await Server.StubServer.StartAsync(0);
        AppDriver.StartShellLoggedOut();
        AppDriver.LogIn(s.BaseUrl);
        AppDriver.PickClient("Northwind Retail");
        var cases = AppDriver.OpenCases();
        AppDriver.WaitFor(() => CasesJobTests.Tabs(cases).FirstOrDefault() == "OPEN 3");
        AppDriver.Press(cases.View!.FindViewById(CasesResourcesIntegrator.Instance.id_cases_tab_section_add_case_button)!);

        // The form: the server's default priority, the title marked required.
        var form = Form();
        AppDriver.WaitFor(() => AppDriver.Row(form, "Medium") != null);
        int Sent() { lock (s.Store.Gate) return s.Store.Data.Cases.Count; }
        var before = Sent();
        AppDriver.PressMenu(R.Id.case_details_save_new_case_item);
        var notice = form.RootView.FindViewById<TextView>(R.Id.sdk_notification_title)!;
        AppDriver.WaitFor(() => notice.IsShown && notice.Text == "Please fill in all required fields.");
        Assert.Equal(before, Sent());

        // Title through the text editor, priority through the option list, assignee through the assignee list.
        AppDriver.TapRow(form, "Title");
        var editor = AppDriver.WaitShown<EditTextFragment>();
        // The empty field's hint names the field.
        Assert.Contains("(hint) Edit Title", Launcher.Describe());
        AppDriver.PressMenu(R.Id.edit_text_edit_menu_item);
        Assert.Equal("Edit Title", MainThread.RunAndWait(() => Launcher.Top!.ActionMode!.Title));
        // Back with a change in the edit bar asks first; discarding keeps the field as it was.
        AppDriver.Type(editor.View!, R.Id.edit_text_body_text_view, "Freezer");
        Launcher.Back();
        var discard = AndroidX.AppCompat.App.AlertDialog.Showing.Last(d => d.IsShowing);
        Assert.Equal("Would you like to discard your changes to Title?", discard.Message);
        AppDriver.Press(discard.GetButton((int)DialogButtonType.Negative)!);
        AppDriver.PressMenu(R.Id.edit_text_edit_menu_item);
        AppDriver.Type(editor.View!, R.Id.edit_text_body_text_view, "Broken freezer door");
        Launcher.PressActionItem(R.Id.edit_text_action_mode_apply_menu_item);
        // Leaving with changes asks to discard first; cancelling stays on the form.
        form = Form();
        Launcher.Back();
        AndroidX.AppCompat.App.AlertDialog? ask = null;
        AppDriver.WaitFor(() => (ask = AndroidX.AppCompat.App.AlertDialog.Showing.LastOrDefault(d => d.IsShowing)) != null);
        Assert.Equal("Discard this new case?", ask!.Message);
        AppDriver.Press(ask.GetButton((int)DialogButtonType.Negative)!);
        form = Form();
        AppDriver.TapRow(form, "Medium");
        var options = AppDriver.WaitShown<OptionSelectionFragment>().View!.FindViewById<RecyclerView>(R.Id.common_options_selection_recycler_view)!;
        AppDriver.TapRow(options, "High");
        form = Form();
        AppDriver.WaitFor(() => AppDriver.Row(form, "High") != null && AppDriver.Row(form, "Broken freezer door") != null);
        AppDriver.TapRow(form, "Unassigned");
        var assignees = AppDriver.WaitShown<AssigneesListFragment>().View!.FindViewById<RecyclerView>(R.Id.assignees_list_recycler_view)!;
        AppDriver.TapRow(assignees, "Ben Okafor");

        AppDriver.PressMenu(R.Id.case_details_save_new_case_item);
        cases = AppDriver.WaitShown<CasesFragment>();
        AppDriver.WaitFor(() => CasesJobTests.Tabs(cases).FirstOrDefault() == "OPEN 4");
        Server.CaseRec created;
        lock (s.Store.Gate) created = s.Store.Data.Cases.Single(c => c.Title == "Broken freezer door");
        Assert.Equal((10L, 0, 3, 2L), (created.GroupId, created.Status, created.Priority, created.OwnerId ?? 0));
        AppDriver.WaitFor(() => CasesJobTests.SectionList(cases) is { } list && AppDriver.Row(list, $"#{created.Id}:Broken freezer door") != null);
        // The new case has no history yet: its history tab shows its own empty state.
        AppDriver.TapRow(CasesJobTests.SectionList(cases)!, $"#{created.Id}:Broken freezer door");
        AppDriver.Press(AppDriver.WaitShown<CaseDetailContainerFragment>().View!.FindViewById(R.Id.cases_detail_tab_history_btn)!);
        var history = AppDriver.WaitShown<CaseDetailHistoryFragment>().View!;
        AppDriver.WaitFor(() => AppDriver.Texts(history).Contains("No History") && AppDriver.Texts(history).Contains("There’s currently no history to display for this case."));
        AppDriver.LogOut();
    }
}
