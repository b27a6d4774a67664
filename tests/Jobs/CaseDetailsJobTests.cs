/*
 * Drives the app against a stub server from login through case editing to closing, and checks
 * every change both on the screen and in the server's stored case. The statically imported
 * AppDriver helpers run UI work on the main thread. The shared collection runs this test one at a
 * time with the other job tests in the same app process.
 */
using Android.App;
using Android.Host;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Feature.Cases.Droid.Details;
using Jalvenex.LegacyUI.Droid.Assignees;
using Jalvenex.LegacyUI.Droid.Edit.Text;
using Jalvenex.LegacyUI.Droid.OptionSelection;
using Xunit;
using static Tests.Jobs.AppDriver;
using R = _Microsoft.Android.Resource.Designer.Resource;

namespace Tests.Jobs;

[Collection(nameof(Tests.Shared.SharedContainer))]
public class CaseDetailsJobTests
{
    /// <summary>Opens a case, edits description, status, priority, a date and the assignee, closes it.</summary>
    [Fact]
    public async Task EditsACaseAndClosesIt()
    {
        await using var server = await Server.StubServer.StartAsync(0);
        StartShellLoggedOut();
        LogIn(server.BaseUrl);
        PickClient("Northwind Retail");
        OpenCase("#1001:Damaged parcel on delivery");
        var details = WaitShown<CaseDetailsFragment>().View!;
        WaitFor(() => Texts(details).Contains("Status"));
        // The server's stored case; the later waits read its fields so that each edit is seen
        // arriving at the server as well as on screen.
        var c = server.Store.Data.Cases.Single(x => x.Id == 1001);
        Assert.Contains("#1001:Damaged parcel on delivery", Launcher.Describe());
        // Saved so the test can check that the action bar title comes back after each editor
        // closes.
        var title = Title();

        // Description: Back while editing first ends the editing and asks about the unsaved text;
        // Discard stays on the screen, the next Back leaves it, with the case's title back.
        TapRow(details, "Customer reports the parcel arrived crushed.");
        var edit = WaitShown<EditTextFragment>();
        PressMenu(R.Id.edit_text_edit_menu_item);
        Type(edit.View!, R.Id.edit_text_body_text_view, "Points added by hand.");
        Launcher.Back();
        // The dialog that Back just opened is the last one still showing.
        var ask = AndroidX.AppCompat.App.AlertDialog.Showing.Last(d => d.IsShowing);
        Assert.Equal(string.Format(Jalvenex.Shared.Strings.edit_text_confirmation_message, "Description"), ask.Message);
        Press(ask.GetButton((int)global::Android.Content.DialogButtonType.Negative)!);
        // The same fragment instance stays shown, so Discard did not leave the editor.
        Assert.Same(edit, Shown<EditTextFragment>());
        Launcher.Back();
        WaitFor(() => Shown<EditTextFragment>() == null && Title() == title);

        // Description: edit, apply.
        TapRow(details, "Customer reports the parcel arrived crushed.");
        edit = WaitShown<EditTextFragment>();
        PressMenu(R.Id.edit_text_edit_menu_item);
        Type(edit.View!, R.Id.edit_text_body_text_view, "Points added by hand.");
        Launcher.PressActionItem(R.Id.edit_text_action_mode_apply_menu_item);
        WaitFor(() => Texts(details).Contains("Points added by hand."));
        Assert.Equal("Points added by hand.", c.Description);

        // Status and priority: a choice from the option list.
        TapRow(details, "Status");
        TapRow(WaitShown<OptionSelectionFragment>().View!, "On Hold");
        // The wait ends only when the screen, the stored status and the restored title all agree.
        WaitFor(() => Texts(details).Contains("On Hold") && c.Status == 2 && Title() == title);
        TapRow(details, "Priority");
        TapRow(WaitShown<OptionSelectionFragment>().View!, "Urgent");
        WaitFor(() => Texts(details).Contains("Urgent") && c.Priority == 4);

        // A date property: the date picker.
        TapRow(details, "Follow-up date");
        // The month argument is zero-based, as in Android's DatePicker, so month 5 is shown as 06.
        MainThread.RunAndWait(() => Dialog.Showing.OfType<DatePickerDialog>().Last().PickDate(2025, 5, 20));
        WaitFor(() => Texts(details).Contains("06/20/2025"));
        Assert.NotNull(c.Properties.Single(p => p.PropertyId == 102).DateValue);

        // The assignee: the server's list, current one checked.
        TapRow(details, "Ben Okafor");
        var assignees = WaitShown<AssigneesListFragment>().View!;
        TapRow(assignees, "Anna Berg");
        WaitFor(() => Texts(details).Contains("Anna Berg") && c.OwnerId == 1);

        // Close from the menu, then confirm.
        PressMenu(R.Id.case_details_close_menu_item);
        var confirmation = WaitShown<ConfirmationFragment>().View!;
        // The stored status is checked as soon as the confirmation shows, with no wait.
        Assert.Equal(1, c.Status);
        WaitFor(() => Texts(details).Contains("Closed"));
        // Texts lists the visible text views depth first, so the order follows the confirmation's
        // layout.
        Assert.Equal(["Case #1001 Closed", "#1001:Damaged parcel on delivery", "Back to Cases"], Texts(confirmation));
        // Leaves the shell on the login screen for the next job test.
        LogOut();
    }

    /// <summary>
    /// The title is read on the main thread from the top activity, which has to be an
    /// AppCompatActivity with an action bar.
    /// </summary>
    static string? Title() => MainThread.RunAndWait(() => ((AndroidX.AppCompat.App.AppCompatActivity)Launcher.Top!).SupportActionBar!.Title);
}
