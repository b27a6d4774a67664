/*
 * Runs the app's own login, user, case and comment-stream services against the stub server. Each
 * test gets a fresh server and a fresh container: the app's registrations from Configure, with
 * storage, preferences, analytics, user properties and the token proxy replaced by in-memory or
 * console versions. Calls carry the access token that the stored-token proxy reads back from
 * AuthManager. Most tests therefore sign in first, then pick workgroup 10, before calling a
 * service.
 */
using System.Globalization;
using System.Net.Http;
using Autofac;
using Feature.Cases.Details.Serializable;
using Feature.Cases.Details.Services;
using Feature.Cases.List.Services;
using Feature.CommentsStream.List.Serializable;
using Feature.CommentsStream.List.Services;
using Jalvenex.Shared;
using Jalvenex.Shared.Analytics;
using Jalvenex.Shared.Auth;
using Jalvenex.Shared.DependencyInjection;
using Jalvenex.Shared.User;
using Jalvenex.Shared.User.Session;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Config;
using Server;
using Tests.Shared;
using Xunit;

namespace Tests.ServerCalls;

// The app's own services, resolved from the container Dependency.Configure builds, against the
// backend stand-in on loopback HTTPS.
[Collection(nameof(SharedContainer))]
public class ServicesAgainstServerTests : IAsyncLifetime
{
    // The platform's one HTTP handler (the Android stand-in's): trusts the loopback server's
    // self-signed certificate, nothing else beyond the usual checks. Flurl caches clients per
    // host and port, so it outlives each test's container.
    private static readonly HttpClientHandler Handler = new Xamarin.Android.Net.AndroidClientHandler();

    private StubServer server;
    private IContainer container;

    public async Task InitializeAsync()
    {
        server = await StubServer.StartAsync(0);
        // In Autofac the last registration of a service wins, so each line after Configure
        // replaces the app's default for that service.
        var builder = new ContainerBuilder().Configure();
        builder.RegisterInstance<RuntimeConfigurator>(new MemoryPreferences());
        builder.RegisterType<ConsoleAnalytics>().As<PlatformSDK.Core.Analytics.Analytics>();
        builder.RegisterType<NoUserProperties>().As<SetUserProperty>();
        // One storage for the whole container, so the token saved at login is the one the proxy
        // and later calls read.
        builder.RegisterType<MemorySecureStorage>().As<SecureStorage>().SingleInstance();
        builder.RegisterType<StoredTokenProxy>().As<SurveyManagementAuthProxy>();
        // ExternallyOwned keeps the container's Dispose from disposing the static handler, which
        // later tests still use.
        builder.RegisterInstance(Handler).As<HttpClientHandler>().ExternallyOwned();
        Dependency.BuildContainer(builder);
        container = Dependency.Container;
    }

    public async Task DisposeAsync()
    {
        container.Dispose();
        await server.DisposeAsync();
    }

    [Fact]
    public void LoginScreenSignsInAndTheUserIsLoaded()
    {
        var login = container.Resolve<LoginViewModel>();
        var authorized = false;
        // Authorized fires only on a successful sign-in. The flag is what the final wait polls.
        login.Authorized.Subscribe(_ => authorized = true);
        login.Setup();
        login.BaseUrl = server.BaseUrl;
        // Login moves through stages. Each Next submits the current field, and the wait checks
        // that State has reached the next one: base URL, then username, then password.
        login.Next();
        Wait.Until(() => login.State.Value.Item1.HasFlag(LoginViewState.UserName));
        login.Username = "anna.berg@example.com";
        login.Next();
        Wait.Until(() => login.State.Value.Item1.HasFlag(LoginViewState.Password));

        login.Password = "wrong";
        login.Next();
        // A refused password leaves the screen in Error, with the exception carried as the second
        // item of State's value.
        Wait.Until(() => login.State.Value.Item1.HasFlag(LoginViewState.Error));
        Assert.IsType<WrongCredentialsException>(login.State.Value.Item2);

        login.Password = "Passw0rd!";
        login.Next();
        Wait.Until(() => authorized);
        // .Result blocks until the user loads. The Authorized wait above has already let the
        // sign-in complete.
        var user = container.Resolve<UserServiceJalvenex>().CurrentUserAsync().Result;
        Assert.Equal("Anna Berg", user.DisplayName);
        Assert.Equal(new long[] { 10, 20 }, user.Workgroups.Select(w => w.Id));
    }

    [Fact]
    public async Task CaseListPagesByStatusAndCountsFollowAStatusChange()
    {
        await SignInToWorkgroup10();
        var cases = container.Resolve<CaseListService>();
        var counts = container.Resolve<CaseStatusCountServiceJalvenex>();

        var page = await cases.GetCasesAsync(0, 0, 2);
        // 3 cases split into 2 pages means a full first page of 2, with a third case on the next
        // page.
        Assert.Equal((3, 2, true), (page.TotalCount, page.TotalPages, page.HasNextPage));
        Assert.Equal(new[] { 1003, 1002 }, page.Cases.Select(c => c.Id));
        var before = await counts.FetchCaseStatusCountsAsync();
        // Before the change, the counts are 3 with status "0" and 2 with status "1". Moving case
        // 1003 to status 1 should give 2 and 3.
        Assert.Equal((3, 2), (before.Count("0"), before.Count("1")));

        var closed = await container.Resolve<CaseDetailsService>().UpdateCaseDetailsAsync(1003, CaseOperationListDto.SetStatus(1));
        Assert.Equal(1, closed.Status);

        var after = await counts.FetchCaseStatusCountsAsync();
        Assert.Equal((2, 3), (after.Count("0"), after.Count("1")));
        // Case 1003 is gone from the first page after the change, so the list only holds cases
        // with the status it was asked for.
        Assert.Equal(new[] { 1002, 1001 }, (await cases.GetCasesAsync(0, 0, 2)).Cases.Select(c => c.Id));
    }

    [Fact]
    public async Task CommentStreamPagesOneSentiment()
    {
        await SignInToWorkgroup10();
        var feedback = container.Resolve<CustomerFeedbackService>();

        var first = await feedback.GetCustomerFeedbackAsync(SentimentTab.Negative, null, 3);
        Assert.Equal(new long[] { 90011, 90008, 90004 }, first.Records.Select(r => r.RecordId));
        Assert.True(first.HasNext);

        // LastRecord from the first page is the cursor. The remaining negative record, 90001,
        // comes back alone and ends the stream.
        var next = await feedback.GetCustomerFeedbackAsync(SentimentTab.Negative, null, 3, (long)first.LastRecord);
        Assert.Equal(new long[] { 90001 }, next.Records.Select(r => r.RecordId));
        Assert.False(next.HasNext);

        // A culture with its own casing rules still sends a sentiment the backend knows.
        var culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("tr-TR");
        try
        {
            var positive = await feedback.GetCustomerFeedbackAsync(SentimentTab.Positive, null, 3);
            Assert.NotEmpty(positive.Records);
            Assert.All(positive.Records, r => Assert.Equal("positive", r.Measure.Range));
        }
        finally
        {
            // The culture is restored even if an assertion fails, so later code on this thread
            // keeps the original casing rules.
            CultureInfo.CurrentCulture = culture;
        }
    }

    private async Task SignInToWorkgroup10()
    {
        // The session gets the stub server's address before the login call. The workgroup is
        // chosen after the login succeeds.
        var session = container.Resolve<UserSession>();
        session.SetBaseUrl(server.BaseUrl);
        await container.Resolve<AuthManager>().LoginAsync("anna.berg@example.com", "Passw0rd!");
        session.SetWorkgroup(10, "Northwind Retail");
    }

    // Stands in for the platform's token proxy (the Kotlin sign-in hands back the token the app
    // keeps): the access token from the app's AuthManager.
    private class StoredTokenProxy : SurveyManagementAuthProxy
    {
        private readonly AuthManager auth;
        public StoredTokenProxy(AuthManager auth) => this.auth = auth;
        /// <summary>
        /// Each call asks AuthManager for its current token and returns only the access-token
        /// string.
        /// </summary>
        public async Task<string> GetAccessTokenAsync() => (await auth.GetAccessTokenAsync()).AccessToken;
    }
}
