/*
 * Drives the legacy shell to the user-response screen three ways: from a case's "View Response"
 * row, from a comment-stream record's survey-response button, and from a record that has no
 * response, which shows the empty state. The helpers read the top activity's window each time and
 * poll before pressing or reading, so each step waits for the screen a press or Back has brought
 * up.
 */
using Android.Host;
using Android.Views;
using Jalvenex.LegacyUI.Droid.UserResponse;
using Xunit;
using static Tests.Jobs.AppDriver;
using R = _Microsoft.Android.Resource.Designer.Resource;

namespace Tests.Jobs;

[Collection(nameof(Tests.Shared.SharedContainer))]
public class UserResponseJobTests
{
    /// <summary>
    /// Looked up on the main thread on every use, so after a launch or Back it is the window of
    /// whichever activity is now on top.
    /// </summary>
    static View Screen => MainThread.RunAndWait(() => ((global::Android.App.Activity)Launcher.Top!).Window!.DecorView);

    static void TapId(int id)
    {
        View? view = null;
        // Waits until a view with that id exists and is shown, so a view that is still hidden is
        // never pressed; the view found by the last poll is the one pressed.
        WaitFor(() => (view = MainThread.RunAndWait(() => Screen.FindViewById(id))) is { IsShown: true });
        Press(view!);
    }

    /// <summary>
    /// Passes only when every given text is on screen at once.
    /// </summary>
    static void WaitText(params string[] texts) => WaitFor(() => texts.All(Texts(Screen).Contains));

    [Fact]
    public async Task ResponseOpensFromCaseAndFromCommentStreamRecord_UnknownShowsNoData()
    {
        await using var server = await Server.StubServer.StartAsync(0);
        StartShellLoggedOut();
        LogIn(server.BaseUrl);
        PickClient("Northwind Retail");

        TapId(R.Id.menu_home);
        TapRow(Screen, "#1001:Damaged parcel on delivery");
        TapRow(Screen, "View Response");
        WaitShown<UserResponseFragment>();
        WaitText("May 01, 2025 • 6:12 PM", "Store Experience Survey", "90001", "May receipts", "Contact List",
            "How satisfied are you with your visit?", "The parcel arrived crushed.");

        // Two Backs leave the response screen and the screen that opened it before the next module
        // is picked.
        Launcher.Back();
        Launcher.Back();
        TapId(R.Id.menu_comment_stream);
        TapRow(Screen, "The parcel arrived crushed.");
        TapId(R.Id.surveyResponse_button);
        WaitShown<UserResponseFragment>();
        WaitText("May 01, 2025 • 6:12 PM", "90001", "What could we do better?", "2");

        Launcher.Back();
        Launcher.Back();
        TapRow(Screen, "Prices are fine, choice is small.");
        TapId(R.Id.surveyResponse_button);
        WaitShown<UserResponseFragment>();
        WaitText("No User Responses", "No user responses found for this case.");

        LogOut(); // later tests start from a log-out
    }
}
