using Android.Host;
using Android.Views;
using AndroidX.DrawerLayout.Widget;
using Firebase.Analytics;
using KotlinModule;
using Xunit;
using R = _Microsoft.Android.Resource.Designer.Resource;

namespace Tests.Jobs;

// What the app hands Firebase Analytics, Crashlytics and Pendo from its start through
// login, client selection, the client list and comment stream screens and the side menu.
[Collection(nameof(Tests.Shared.SharedContainer))]
public class AnalyticsJobTests
{
    [Fact]
    public async Task From_the_start_events_screens_and_user_properties_reach_the_sinks_in_order()
    {
        await using var s = await Server.StubServer.StartAsync(0);
        AppDriver.StartShellLoggedOut();
        var firebase = FirebaseAnalytics.GetInstance(null);
        PendoSide.Clear();
        var from = firebase.LoggedEvents.Count;

        AppDriver.LogIn(s.BaseUrl);
        AppDriver.PickClient("Northwind Retail");
        AppDriver.PressBottomBarItem(R.Id.menu_comment_stream);
        AppDriver.WaitFor(() => firebase.LoggedEvents.Skip(from).Any(e => e.name == "screen_view" && e.parameters["screen_name"] == "CommentStream"));
        // The side menu opened, as a swipe or the toolbar's toggle does.
        var drawer = MainThread.RunAndWait(() => Launcher.Top!.FindViewById<DrawerLayout>(R.Id.shell_drawer_layout)!);
        MainThread.RunAndWait(() => drawer.OpenDrawer((int)GravityFlags.Start));
        MainThread.WaitIdle();

        var all = firebase.LoggedEvents;
        Assert.Contains(all.Take(from), e => e.name == "AppStartup" && e.parameters["networkType"] == "WiFi");
        var sent = all.Skip(from).Select(e => e.name == "screen_view" ? "screen:" + e.parameters["screen_name"] : e.name).ToList();
        Assert.Contains("Login_Success", sent);
        InOrder(sent, "screen:WorkgroupList", "screen:CommentStream", "Shell_OpenSideMenu_Start", "screen:SideMenu");
        Assert.All(all.Skip(from).Where(e => e.name == "Shell_OpenSideMenu_Start" || e.name == "screen_view" && e.parameters["screen_name"] == "SideMenu"), e => Assert.Equal("10", e.parameters["WorkgroupID"]));

        // After client selection: user properties on Firebase, and Pendo's session with the same user and workgroup.
        Assert.Equal(("1", "10", "Northwind Retail"), (firebase.UserId, firebase.UserProperties["WorkgroupId"], firebase.UserProperties["WorkgroupName"]));
        var pendo = PendoSide.Records;
        Assert.Equal(new[] { "northwind_retail_1", "northwind_retail_10" }, pendo.First(r => r.Method == "startSession").Strings);
        Assert.Equal("Northwind Retail", pendo.First(r => r.Method == "startSession").Maps[1]["WorkgroupName"]);
        InOrder(pendo.Where(r => r.Method == "track").Select(r => r.Strings[0]!).ToList(), "Shell_OpenSideMenu_Start", "screen_view");

        // Signed out through the side menu, as the user leaves.
        AppDriver.LogOut();
    }

    /// <summary>The expected entries appear in that order (others may come between).</summary>
    static void InOrder(IList<string> actual, params string[] expected)
    {
        int at = 0;
        foreach (var x in expected) {
            var i = actual.Skip(at).ToList().IndexOf(x);
            Assert.True(i >= 0, $"{x} missing after position {at} in: {string.Join(", ", actual)}");
            at += i + 1;
        }
    }
}
