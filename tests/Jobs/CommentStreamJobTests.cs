/*
 * Opens the comment stream from the bottom bar with a stub server and checks each sentiment tab
 * against the store's data. The first page of each tab holds 20 records, newest RecordId first.
 * Scrolling the Positive tab to its end loads its 21st record with a second request. That record
 * then opens to its details and its survey response, and Back twice returns to the list.
 */
using Android.Host;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using Feature.CommentsStream.Droid.Details;
using Feature.CommentsStream.Droid.List;
using Jalvenex.LegacyUI.Droid.UserResponse;
using Xunit;
using R = _Microsoft.Android.Resource.Designer.Resource;

namespace Tests.Jobs;

// The comment stream from the legacy shell's bottom bar, against the server.
[Collection(nameof(Tests.Shared.SharedContainer))]
public class CommentStreamJobTests
{
    [Fact]
    public async Task Each_tab_lists_its_sentiment_pages_on_and_a_record_opens_its_details_and_response()
    {
        await using var s = await Server.StubServer.StartAsync(0);
        // The record's modified date is set before login so the relative date shown later is
        // predictable and reads "3 days ago".
        s.Store.Data.CommentStream.Single(f => f.RecordId == 90003).ModifiedDate = DateTimeOffset.Now.AddDays(-3);
        AppDriver.StartShellLoggedOut();
        AppDriver.LogIn(s.BaseUrl);
        AppDriver.PickClient("Northwind Retail");
        AppDriver.PressBottomBarItem(R.Id.menu_comment_stream);
        var container = AppDriver.WaitShown<CommentStreamContainerFragment>();

        // The tab fragments are taken from the pager's adapter on the main thread. They are in the
        // order All, Negative, Neutral, Positive.
        var pages = MainThread.RunAndWait(() =>
            ((CommentStreamPagerAdapter)container.View!.FindViewById<ViewPager>(R.Id.comment_stream_content)!.Adapter!).CommentStreamFragments.ToList());
        Assert.Equal(new[] { "All", "Negative", "Neutral", "Positive" }, pages.Select(p => p.Sentiment.ToString()));
        foreach (var page in pages)
        {
            var sentiment = page.Sentiment.ToString().ToLowerInvariant();
            // The lowercased tab name is compared to each record's sentiment, and "all" matches
            // every record. Take(20) is the size of one page.
            var expected = s.Store.Data.CommentStream.Where(f => f.GroupId == 10 && (sentiment == "all" || f.Sentiment == sentiment))
                .OrderByDescending(f => f.RecordId).Select(f => f.Essay).Take(20).ToList();
            AppDriver.WaitFor(() => Answers(page).SequenceEqual(expected));
        }

        // Scrolled to its end, the positive tab (21 records) loads the second page.
        var positive = pages[3];
        var list = List(positive);
        // Scrolling 500 pixels reaches the end of the list, and that starts the load of the next
        // page.
        MainThread.RunAndWait(() => list.ScrollBy(0, 500));
        AppDriver.WaitFor(() => Answers(positive).Length == 21 && Answers(positive)[20] == "Nothing, staff were great.");
        // The second page's request names record 90005 in its "lastRecordId" field.
        Assert.Contains(s.Store.CommentStreamRequests, b => b?["lastRecordId"]?.ToString() == "90005");

        // A record's details (one from the second page), then its survey response; back returns to the list.
        Assert.Equal("3 days ago", AppDriver.RowTexts(list, R.Id.date_textView)[20]);
        // Row index 20 is the 21st row, the only one that comes from the second page.
        AppDriver.Press(AppDriver.Rows(list)[20]);
        var details = AppDriver.WaitShown<CustomerFeedbackDetailFragment>().View!;
        // The details screen shows the answer wrapped in double quotes, while the list shows it
        // plain.
        Assert.Equal("\"Nothing, staff were great.\"", AppDriver.Text(details, R.Id.answer_textView));
        Assert.Equal("3 days ago", AppDriver.Text(details, R.Id.friendlyTime_textView));
        AppDriver.Press(details.FindViewById(R.Id.surveyResponse_button)!);
        AppDriver.WaitShown<UserResponseFragment>();
        AppDriver.WaitFor(() => Launcher.Describe().Contains("How satisfied are you with your visit?"));
        Launcher.Back();
        AppDriver.WaitShown<CustomerFeedbackDetailFragment>();
        Launcher.Back();
        AppDriver.WaitShown<CommentStreamContainerFragment>();
        AppDriver.LogOut();
    }

    /// <summary>
    /// Looks up the tab's list on the main thread each time it is called, so it always uses the
    /// view the fragment currently holds.
    /// </summary>
    static RecyclerView List(CommentStreamFragment page) =>
        MainThread.RunAndWait(() => page.View!.FindViewById<RecyclerView>(R.Id.comment_stream_feedback_recyclerview)!);

    static string[] Answers(CommentStreamFragment page) => AppDriver.RowTexts(List(page), R.Id.answer_textView);
}
