/*
 * Builds the login view model over the real login service and auth manager, with in-memory
 * preferences and secure storage, a backend double with no paths set, and the system clock. State
 * is a pair: the step flags in Item1 and the error, or null, in Item2. Next changes State later,
 * so the tests poll it with Wait.Until, while NextEnabled is read straight after a field is set.
 */
using Easy.MessageHub;
using Flurl.Http;
using Jalvenex.Shared;
using Jalvenex.Shared.Analytics;
using Jalvenex.Shared.Auth;
using Jalvenex.Shared.User.Session;
using NodaTime;
using PlatformSDK.Core.Network;
using Xunit;

namespace Tests.Shared;

// The login screen's steps: server address (https only), then user name, then password; Next
// stays off while the shown field is empty.
public class LoginViewModelTests
{
    private readonly MemoryPreferences preferences = new();
    private readonly LoginViewModelImpl login;

    public LoginViewModelTests()
    {
        var session = new UserSessionImp(preferences);
        var loginService = new LoginServiceImp(new BackendDouble(), SystemClock.Instance, preferences, ErrorFrontController.HandleError);
        var auth = new AuthManagerImp(loginService, new MemorySecureStorage(), session, new MessageHub(), SystemClock.Instance);
        login = new LoginViewModelImpl(auth, new NetworkConnectionImp(), session, new ConsoleAnalytics(new AnalyticsBuilderImp()), new NoUserProperties());
        login.Setup();
    }

    [Fact]
    public void AddressMustBeHttpsBeforeTheUserNameStep()
    {
        login.BaseUrl = "";
        // An empty address keeps Next off.
        Assert.False(login.NextEnabled.Value);

        // An address with no scheme fails with the general bad-address message.
        login.BaseUrl = "server test";
        login.Next();
        Wait.Until(() => login.State.Value.Item1.HasFlag(LoginViewState.Error));
        // The message comes from the shared Strings resource.
        Assert.Equal("The entered URL is incorrect. Please try again.", login.State.Value.Item2.Message);

        // An http address gets its own message naming the protocol, and the step stays on the
        // address.
        login.BaseUrl = "http://server.test";
        login.Next();
        Wait.Until(() => login.State.Value.Item2?.Message.Contains("'http' protocol") == true);
        Assert.False(login.State.Value.Item1.HasFlag(LoginViewState.UserName));

        // An https address with a trailing slash is accepted and clears the error.
        login.BaseUrl = "https://server.test/";
        login.Next();
        Wait.Until(() => login.State.Value.Item1.HasFlag(LoginViewState.UserName));
        Assert.Null(login.State.Value.Item2);
        // The address is kept (without the trailing slash) where every service reads it.
        Assert.Equal("https://server.test", preferences.GetSetting("BaseURL"));
    }

    [Fact]
    public void UserNameAndPasswordStepsNeedTheirField()
    {
        login.BaseUrl = "https://server.test";
        login.Next();
        Wait.Until(() => login.State.Value.Item1.HasFlag(LoginViewState.UserName));

        // On entering the user-name step Next is off again, since each step checks only its own
        // field.
        Assert.False(login.NextEnabled.Value);
        // Pressing Next with the field empty does not move to the password step.
        login.Next();
        Assert.False(login.State.Value.Item1.HasFlag(LoginViewState.Password));

        login.Username = "ana@server.test";
        Assert.True(login.NextEnabled.Value);
        login.Next();
        Wait.Until(() => login.State.Value.Item1.HasFlag(LoginViewState.Password));

        // Same rule on the password step: off until the password is set.
        Assert.False(login.NextEnabled.Value);
        login.Password = "secret";
        Assert.True(login.NextEnabled.Value);
    }
}
