#if PRERELEASE
using Android.Host;
using Android.Widget;
using Jalvenex.LegacyUI.Droid.TestCode;
using Jalvenex.Shared.Constants;
using Jalvenex.Shared.Debug;
using Jalvenex.Shared.DependencyInjection;
using PlatformSDK.Core.Config;
using Xunit;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using R = _Microsoft.Android.Resource.Designer.Resource;

namespace Tests.Jobs;

// Prerelease builds only (`-c Prerelease`): the QA panel on the login screen picks an
// environment and autofill; the error preset picked from the shell toolbar's long press fails the cases screen's
// next fetch, and clearing it brings the cases back.
[Collection(nameof(Tests.Shared.SharedContainer))]
public class QaJobTests
{
    static void PressItem(string startOfText)
    {
        Button? item = null;
        AppDriver.WaitFor(() => (item = AlertDialog.Showing.LastOrDefault()?.Items.FirstOrDefault(i => i.Text!.StartsWith(startOfText))) != null);
        AppDriver.Press(item!);
    }

    static void LongPressToolbar() =>
        MainThread.RunAndWait(() => Launcher.Top!.FindViewById(R.Id.toolbar_shell_container)!.PerformLongClick());

    [Fact]
    public async Task Qa_panel_sets_the_environment_and_autofill_and_the_fetch_error_preset_fails_the_cases_screen_until_cleared()
    {
        await using var s = await Server.StubServer.StartAsync(0);
        // Every request the process starts must go to this machine (the environments' hosts are placeholders).
        var requests = new System.Collections.Concurrent.ConcurrentQueue<System.Diagnostics.Activity>();
        using var http = new System.Diagnostics.ActivityListener { ShouldListenTo = a => a.Name == "System.Net.Http", ActivityStarted = requests.Enqueue,
            Sample = (ref System.Diagnostics.ActivityCreationOptions<System.Diagnostics.ActivityContext> _) => System.Diagnostics.ActivitySamplingResult.AllData };
        System.Diagnostics.ActivitySource.AddActivityListener(http);
        Tests.Start.AppProcess.Start();
        var settings = Dependency.Resolve<RuntimeConfigurator>();
        var serviceName = settings.GetSetting(ConfigKeys.BaseServiceNameKey);
        // The configured environment is the local server: the panel resets the selection to it each time login shows.
        var local = new PlatformSDK.Core.Environment(serviceName, s.BaseUrl);
        DebugPresetRemotes.EnvironmentsList.Add(local);
        try
        {
            AppDriver.StartShellLoggedOut();
            var qa = AppDriver.WaitShown<QaFragment>().View!;
            MainThread.WaitIdle();
            Assert.Contains(AppDriver.Texts(qa), t => t.StartsWith("1.0.0 (1)")); // the manifest's version, as the drawer footer shows
            MainThread.RunAndWait(() => qa.FindViewById<Spinner>(R.Id.spinner_environment_selection)!.SetSelection(1));
            AppDriver.WaitFor(() => settings.GetSetting(ConfigKeys.BaseServiceNameKey) == DebugPresetRemotes.StagingName
                && settings.GetSetting(ConfigKeys.BaseUrlKey) == DebugPresetRemotes.StagingServerRoot);
            // Picked back, so the reset when login shows again (the logout's push deregistration) stays local.
            MainThread.RunAndWait(() => qa.FindViewById<Spinner>(R.Id.spinner_environment_selection)!.SetSelection(DebugPresetRemotes.EnvironmentsList.IndexOf(local)));
            AppDriver.WaitFor(() => settings.GetSetting(ConfigKeys.BaseUrlKey) == s.BaseUrl);

            // Autofill: the login screen no longer waits for a filled field; the choice is kept.
            var next = AppDriver.Shown<Jalvenex.LegacyUI.Droid.Auth.LoginFragment>()!.View!.FindViewById<Button>(R.Id.login_action_button)!;
            var autofill = qa.FindViewById<Switch>(R.Id.switch_default_autofillCredentials)!;
            Assert.False(MainThread.RunAndWait(() => next.Enabled));
            AppDriver.Press(autofill);
            Assert.True(MainThread.RunAndWait(() => next.Enabled) && QaConfigurationPreferences.From(next.Context).ShouldAutofillCredentials());
            // Next fills the empty address from the selected environment.
            AppDriver.Press(next);
            var login = AppDriver.Shown<Jalvenex.LegacyUI.Droid.Auth.LoginFragment>()!.View!;
            AppDriver.WaitFor(() => AppDriver.Text(login, R.Id.login_base_url_edit_text) == s.BaseUrl && login.FindViewById(R.Id.login_username_edit_text)!.IsShown);
            AppDriver.Press(autofill);
            Assert.False(MainThread.RunAndWait(() => next.Enabled));

            // The environments are placeholders: logging in points the app back at the local server.
            AppDriver.LogIn(s.BaseUrl);
            AppDriver.PickClient("Northwind Retail");
            var cases = AppDriver.OpenCases();
            AppDriver.WaitFor(() => CasesJobTests.Tabs(cases).Length == 3);
            // The tester waits for the shown status page's cases before picking a preset.
            var rowTitle = Feature.Cases.Droid.Integration.CasesResourcesIntegrator.Instance.id_cases_tab_section_list_item_title_tv;
            AppDriver.WaitFor(() => AppDriver.RowTexts(CasesJobTests.SectionList(cases), rowTitle).Length > 0);

            LongPressToolbar();
            PressItem("Error Preset");
            PressItem("Fetch error");
            AndroidX.RecyclerView.Widget.RecyclerView? list = null;
            AppDriver.WaitFor(() => (list = CasesJobTests.SectionList(cases)) != null && MainThread.RunAndWait(() => list.IsShown));
            Launcher.Pull(list!);
            var error = cases.View!.FindViewById(R.Id.cases_tab_host_error_view)!;
            AppDriver.WaitFor(() => MainThread.RunAndWait(() => error.IsShown) && CasesJobTests.Tabs(cases).Length == 0
                && AppDriver.Texts(error).Contains(Jalvenex.Shared.Strings.unrecoverable_error_title));

            LongPressToolbar();
            PressItem("Clear Errors");
            // Fatal errors offer no retry: the tester opens the module again.
            AppDriver.PressText("Comment Stream");
            AppDriver.PressText("Cases");
            cases = AppDriver.WaitShown<Feature.Cases.Droid.List.CasesFragment>();
            AppDriver.WaitFor(() => CasesJobTests.Tabs(cases).Length == 3);

            // The debug menu's loading indicator screen: the indicator, then its error message; Back returns.
            LongPressToolbar();
            PressItem("Loading Indicator");
            AppDriver.WaitFor(() => Launcher.Top is LoadingIndicatorWithErrorActivity);
            AppDriver.Press(MainThread.RunAndWait(() => Launcher.Top!.FindViewById(R.Id.button_loadingIndicatorWithError_showIndicatorWithErrorMessage)!));
            AppDriver.WaitFor(() => Launcher.Describe().Contains("Button: " + Jalvenex.Shared.Strings.BackToLoginButton));
            Launcher.Back();
            AppDriver.WaitShown<Feature.Cases.Droid.List.CasesFragment>();
            AppDriver.LogOut();
            AppDriver.WaitFor(() => s.Requests.Contains("POST /platform-communication-service/communication/push/deregister"));
            Assert.All(requests, r => Assert.Equal(new Uri(s.BaseUrl).Host, r.GetTagItem("server.address")));
        }
        finally
        {
            DebugPresetRemotes.EnvironmentsList.Remove(local);
            ChaosMonkey.DebugPreset = ChaosMonkey.Preset.None;
            settings.SetSetting(ConfigKeys.BaseServiceNameKey, serviceName);
        }
    }
}
#endif
