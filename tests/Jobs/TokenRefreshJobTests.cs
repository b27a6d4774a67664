using Feature.Cases.Droid.Details;
using Jalvenex.LegacyUI.Droid.Auth;
using Jalvenex.Shared.Auth;
using Jalvenex.Shared.DependencyInjection;
using Xunit;
using static Tests.Jobs.AppDriver;
using R = _Microsoft.Android.Resource.Designer.Resource;

namespace Tests.Jobs;

// Issue 14, last part: calls take their token from the Kotlin auth proxy; an expired access token is
// refreshed with the refresh grant, an expired refresh token sends the person back to login.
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

            // The refresh token runs out too: the next call sends the person to login.
            s.ExpireRefreshTokens();
            await ExpireStoredAccessToken(s);
            TapRow(details, "View Response"); // the response loads from the server
            var login = WaitShown<LoginFragment>().View!;
            WaitFor(() => Text(login, R.Id.login_error_text_view) == Jalvenex.Shared.Strings.RefreshTokenExpired);
            Assert.Equal(grants + 2, Grants());
            // The session has ended: the shell started again shows login, not the old modules over it.
            global::Android.Host.Launcher.FinishAll();
            global::Android.Host.Launcher.Launch("com.syravex.xm.jalvenex.ShellActivity");
            WaitShown<LoginFragment>();
            Assert.DoesNotContain("Something has gone wrong.", global::Android.Host.Launcher.Describe());
        } finally { LeaveLoggedOut(); if (module is { } m) Preferences.SelectedModule = m; }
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
