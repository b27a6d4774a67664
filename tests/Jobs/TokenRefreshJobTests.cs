using Android.Host;
using Feature.Cases.Droid.Details;
using Feature.CommentsStream.Droid.Details;
using Feature.CommentsStream.Droid.List;
using Jalvenex.LegacyUI.Droid.Auth;
using Jalvenex.Shared.Auth;
using Jalvenex.Shared.DependencyInjection;
using Xunit;
using static Tests.Jobs.AppDriver;
using R = _Microsoft.Android.Resource.Designer.Resource;

namespace Tests.Jobs;

// Calls take their token from the Kotlin auth proxy; an expired access token is
// refreshed with the refresh grant (once for overlapping requests), an expired refresh token sends the
// person back to one login.
[Collection(nameof(Tests.Shared.SharedContainer))]
public class TokenRefreshJobTests
{
    [Fact]
    public async Task Expired_access_token_is_refreshed_and_expired_refresh_token_shows_login()
    {
        await using var s = await Server.StubServer.StartAsync(0);
        Jalvenex.Shared.Models.Shared.PrimaryModule? module = null; // the startup module, put back at the end
        try {
            StartShellLoggedOut();
            module = Preferences.SelectedModule;
            LogIn(s.BaseUrl);
            PickClient("Northwind Retail");
            OpenCases();
            int Grants() => s.Requests.Count(r => r == "POST /api/access/token");
            var grants = Grants();

            // The access token runs out (on the server and by the device's clock): the case still opens.
            await ExpireStoredAccessToken(s);
            OpenCase("#1001:Damaged parcel on delivery");
            var details = WaitShown<CaseDetailsFragment>().View!;
            WaitFor(() => Texts(details).Contains("Customer reports the parcel arrived crushed."));
            Assert.Equal(grants + 1, Grants());

            // Again, and the comment stream sends its requests at once: one refresh, the person stays in.
            Launcher.Back();
            CaseListShown();
            await ExpireStoredAccessToken(s);
            PressBottomBarItem(R.Id.menu_comment_stream);
            TapRow(WaitShown<CommentStreamContainerFragment>().View!, "Happy visit number 16.");
            WaitShown<CustomerFeedbackDetailFragment>();
            Assert.Equal(grants + 2, Grants());

            // The refresh token runs out too: the comment stream's requests send the person to one login.
            Launcher.Back();
            OpenCases();
            CaseListShown();
            s.ExpireRefreshTokens();
            await ExpireStoredAccessToken(s);
            PressBottomBarItem(R.Id.menu_comment_stream);
            var login = WaitShown<LoginFragment>().View!;
            WaitFor(() => Text(login, R.Id.login_error_text_view) == Jalvenex.Shared.Strings.RefreshTokenExpired);
            Thread.Sleep(1000); // the other requests' answers come in
            Assert.Single(Texts(MainThread.RunAndWait(() => Launcher.Top!.FindViewById(global::Android.Resource.Id.Content)!)), t => t == Jalvenex.Shared.Strings.RefreshTokenExpired);
            Assert.Equal(grants + 3, Grants());
            // The session has ended: the shell started again shows login, not the old modules over it.
            Launcher.FinishAll();
            Launcher.Launch("com.syravex.xm.jalvenex.ShellActivity");
            WaitShown<LoginFragment>();
            Assert.DoesNotContain("Something has gone wrong.", Launcher.Describe());
        } finally { LeaveLoggedOut(); if (module is { } m) Preferences.SelectedModule = m; }
    }

    static void CaseListShown()
    {
        var list = WaitShown<Feature.Cases.Droid.List.CasesFragment>().View!;
        WaitFor(() => Row(list, "#1001:Damaged parcel on delivery") != null);
    }

    static Jalvenex.Shared.Services.PreferencesService Preferences => Dependency.Resolve<Jalvenex.Shared.Services.PreferencesService>();

    static async Task ExpireStoredAccessToken(Server.StubServer s)
    {
        s.ExpireAccessTokens();
        var storage = Dependency.Resolve<SecureStorage>();
        var stored = await storage.GetAsync<AuthResponse>(AuthManagerImp.SurveyManagementAccessTokenKey);
        stored.ExpirationDate = DateTimeOffset.Now.AddSeconds(-1);
        await storage.SetAsync(AuthManagerImp.SurveyManagementAccessTokenKey, stored);
    }
}
