/*
 * These end-to-end job tests run the app against a stub server through the shared driver steps:
 * start logged out, log in, pick a client and open a case. The first test changes a case status,
 * posts a comment, sends an e-mail and reads the history after a pull to refresh. The second seeds
 * exactly one page of comments and scrolls to the oldest. Each test ends with LogOut so the next
 * one finds the login screen.
 */
using Android.Host;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Calrofen.UltraPullToRefresh;
using Feature.Cases.Droid.Comments;
using Feature.Cases.Droid.Details;
using Jalvenex.LegacyUI.Droid.OptionSelection;
using Xunit;
using static Tests.Jobs.AppDriver;
using R = _Microsoft.Android.Resource.Designer.Resource;

namespace Tests.Jobs;

/// <summary>
/// xUnit runs the tests of one collection one at a time, which matters because they drive one app
/// process.
/// </summary>
[Collection(nameof(Tests.Shared.SharedContainer))]
public class CaseCommentsJobTests
{
    /// <summary>Adds a comment, sends an e-mail, and reads both in the comments and a status change in the history.</summary>
    [Fact]
    public async Task CommentsEmailAndHistory()
    {
        // Port 0 lets the system choose a free port, and await using stops the server when the
        // test ends.
        await using var server = await Server.StubServer.StartAsync(0);
        StartShellLoggedOut();
        LogIn(server.BaseUrl);
        PickClient("Northwind Retail");
        OpenCase("#1001:Damaged parcel on delivery");
        // This is the server's own record, so the later checks read what actually reached the
        // server.
        var c = server.Store.Data.Cases.Single(x => x.Id == 1001);
        var details = WaitShown<CaseDetailsFragment>().View!;
        TapRow(details, "Status");
        TapRow(WaitShown<OptionSelectionFragment>().View!, "On Hold");
        // The test waits for the details screen to show the new status before it switches tabs.
        WaitFor(() => Texts(details).Contains("On Hold"));

        var container = WaitShown<CaseDetailContainerFragment>().View!;
        Press(container.FindViewById(R.Id.cases_detail_tab_comments_btn)!);
        var comments = WaitShown<CommentsFragment>().View!;
        WaitFor(() => Texts(comments).Contains("Called the customer, replacement on its way."));
        var send = comments.FindViewById(R.Id.case_comments_send_button)!;
        // The send button stays disabled while the field is empty.
        Assert.False(MainThread.RunAndWait(() => send.Enabled));
        Type(comments, R.Id.case_comments_post_comment_edittext, "Replacement shipped today.");
        Press(send);
        // The test waits until the comment shows in the list and the server has stored it.
        WaitFor(() => Texts(comments).Contains("Replacement shipped today.") && c.Events.Any(e => e.Comment == "Replacement shipped today."));

        Press(comments.FindViewById(R.Id.case_comments_open_email_button)!);
        var email = WaitShown<SendEmailFragment>().View!;
        Type(email, R.Id.send_email_recipients_textview, "lena.fischer@example.net");
        Type(email, R.Id.send_email_body_textview, "Your replacement is on its way.");
        PressMenu(R.Id.send_email_menu_item);
        // Sending closes the e-mail screen, and its body then appears among the comments.
        WaitFor(() => Shown<SendEmailFragment>() == null && Texts(comments).Contains("Your replacement is on its way."));
        Assert.Contains(c.Events, e => e.Type == "EmailSent" && e.Comment == "Your replacement is on its way.");

        Press(container.FindViewById(R.Id.cases_detail_tab_history_btn)!);
        var historyPage = WaitShown<CaseDetailHistoryFragment>();
        var history = historyPage.View!;
        WaitFor(() => Texts(history).Contains("Assigned to Ben Okafor"));
        // A plain comment must not show up in the history.
        Assert.DoesNotContain("Replacement shipped today.", Texts(history));
        // A pull on the list reloads it and closes the pull's indicator.
        Launcher.Pull(history.FindViewById(R.Id.cases_detail_history_recycler_view)!);
        // The test waits until the reload brings the status change and the refresh indicator has
        // stopped.
        WaitFor(() => Texts(history).Contains("Status changed to On Hold") && !MainThread.RunAndWait(() => history.FindViewById<PtrFrameLayout>(R.Id.history_list_ptrframelayout)!.IsRefreshing));
        LogOut();
    }

    /// <summary>A case with exactly one page of comments (20) keeps them when scrolled to the oldest.</summary>
    [Fact]
    public async Task OnePageOfCommentsStaysWhenScrolledToTheOldest()
    {
        await using var server = await Server.StubServer.StartAsync(0);
        var c = server.Store.Data.Cases.Single(x => x.Id == 1001);
        // This adds "Note 2" to "Note 20", each one hour after the last event, which makes 20
        // events in all.
        for (var i = 2; i <= 20; i++) c.Events.Add(new Server.EventRec { Type = "Comment", UserId = 2, Created = c.Events[^1].Created.AddHours(1), Comment = $"Note {i}" });
        StartShellLoggedOut();
        LogIn(server.BaseUrl);
        PickClient("Northwind Retail");
        OpenCase("#1001:Damaged parcel on delivery");
        Press(WaitShown<CaseDetailContainerFragment>().View!.FindViewById(R.Id.cases_detail_tab_comments_btn)!);
        var comments = WaitShown<CommentsFragment>().View!;
        WaitFor(() => Texts(comments).Contains("Note 20"));
        // Scrolling up by 500 pixels moves toward the oldest comment, where a further page would
        // be asked for.
        MainThread.RunAndWait(() => comments.FindViewById<RecyclerView>(R.Id.case_comments_recycler_view)!.ScrollBy(0, -500));
        Thread.Sleep(1000); // a further page, had one been asked for, has come back by now
        MainThread.WaitIdle();
        // The first comment is still shown, and the empty-list text never appears.
        Assert.Contains("Called the customer, replacement on its way.", Texts(comments));
        Assert.DoesNotContain("No comments found", Texts(comments));
        LogOut();
    }
}
