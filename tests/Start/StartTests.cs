using Android.Host;
using AndroidX.Fragment.App;
using Feature.Cases.Droid.List;
using Firebase.Analytics;
using Jalvenex.Droid;
using Jalvenex.LegacyUI.Droid;
using Jalvenex.LegacyUI.Droid.Auth;
using Jalvenex.Shared.Auth;
using Jalvenex.Shared.DependencyInjection;
using KotlinModule;
using PlatformSDK.Core.Config;
using Xunit;

namespace Tests.Start;

// The two ways the host starts the app: its MainLauncher activity (the Kotlin shell signing in and
// showing the cases container) and the legacy shell by its registered name (login without a
// session).
[Collection(nameof(Tests.Shared.SharedContainer))]
public class StartTests
{
    [Fact]
    public async Task Legacy_shell_without_a_session_shows_login_and_the_main_activity_signs_in_and_shows_the_cases()
    {
        await using var s = await Server.StubServer.StartAsync(0);
        var app = AppProcess.Start();
        Assert.IsType<AndroidApplication>(app);
        Assert.Contains(FirebaseAnalytics.GetInstance(app).LoggedEvents, e => e.name == LegacyAndroidApplication.AppStartup);

        Dependency.Resolve<RuntimeConfigurator>().SetSetting(ConfigKeys.BaseUrlKey, s.BaseUrl);
        Jalvenex.Shared.Constants.DebugPresetRemotes.SelectedEnvironment = new PlatformSDK.Core.Environment("Local", s.BaseUrl);
        var auth = Dependency.Resolve<AuthManager>();
        MainThread.RunAndWait(() => auth.Logout());
        Launcher.Launch("com.syravex.xm.jalvenex.ShellActivity");
        Assert.True(MainThread.WaitUntil(() => Launcher.Top is FragmentActivity a
            && a.SupportFragmentManager.Fragments.OfType<LoginFragment>().Any(f => f.IsVisible)), Launcher.Describe());

        // The launcher activity as the README's start runs it: the Kotlin shell signs in with the
        // host's credentials (no stored token) and shows the cases container.
        SignInSide.Credentials = ("anna.berg@example.com", "Passw0rd!");
        try {
            Assert.IsType<MainJalvenexActivity>(Launcher.LaunchMain());
        } finally {
            SignInSide.Credentials = null;
        }
        Assert.True(MainThread.WaitUntil(() => MainActivitySide.Current?.Shown is CasesFragment), Launcher.Describe());
    }
}
