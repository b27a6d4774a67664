/*
 * Builds the client data source over the real session and storage-backed user service, with
 * in-memory preferences, a backend double answering two paths, and a new Realm file for each test.
 * The tests check listing, name search, permission flags, a single user fetch, and that a new
 * session reading the same preferences sees the selected client.
 */
using Jalvenex.Shared.Client;
using Jalvenex.Shared.User;
using Jalvenex.Shared.User.Session;
using PlatformSDK.Core.Persistence;
using Realms;
using Xunit;

namespace Tests.Shared;

// The client (workgroup) list: the user comes from the server once and is kept in storage; the
// search filters by name; the chosen client and its database go into the session, which a
// restart reads back from the preferences.
public class ClientsDataSourceTests
{
    /// <summary>
    /// Workgroup 11 lists two permissions, which the search test expects as one combined flag
    /// value; "Acme" and "ACME" differ only in case, so an "acme" search must find both and skip
    /// Globex.
    /// </summary>
    private const string UserJson = """
        {"id": 7, "displayName": "Ana Lima", "email": "ana@server.test", "workgroups": [
          {"id": 11, "name": "Acme Retail", "permissions": [{"applicationPermission": 1, "permissionName": "ViewCases"}, {"applicationPermission": 4, "permissionName": "EditCases"}]},
          {"id": 12, "name": "Globex", "permissions": [{"applicationPermission": 8, "permissionName": "MobileCommentStream"}]},
          {"id": 13, "name": "ACME Wholesale", "permissions": []}]}
        """;

    private readonly MemoryPreferences preferences = new();
    private readonly BackendDouble backend = new();
    private readonly ClientsDataSourceImp clients;

    public ClientsDataSourceTests()
    {
        preferences.SetSetting("BaseURL", "https://server.test");
        backend.JsonByPath["/api/users/current"] = UserJson;
        // Only workgroup 12 has a config answer; selecting any other id would make the double's
        // dictionary lookup throw KeyNotFoundException.
        backend.JsonByPath["/api/group/12/app/config"] = """{"workgroupId": 12, "workgroupName": "Globex", "databaseName": "globex_db"}""";
        var session = new UserSessionImp(preferences);
        // A unique file name per test instance keeps a user stored by one test from serving the
        // other test's first fetch.
        var realm = new RealmWrapperImp(new RealmConfiguration($"clients-{Guid.NewGuid()}.realm"), 1);
        // The error handler rethrows, so a failing call fails the test instead of being swallowed.
        clients = new ClientsDataSourceImp(new UserServiceFromStorageImp(preferences, backend, realm, session, (_, e) => throw e), session);
    }

    [Fact]
    public async Task SearchFindsClientsByNameIgnoringCase()
    {
        var all = await clients.GetClientsAsync();
        var found = await clients.GetClientsAsync("acme");

        Assert.Equal(new[] { "Acme Retail", "Globex", "ACME Wholesale" }, all.Select(c => c.Name));
        Assert.Equal(new long[] { 11, 13 }, found.Select(c => c.Id));
        Assert.Equal(ApplicationPermission.ViewCases | ApplicationPermission.EditCases, found[0].ApplicationPermission);
        // The user was fetched once and then served from storage.
        Assert.Single(backend.Requested, "/api/users/current");
    }

    [Fact]
    public async Task SelectedClientIsKeptInTheSession()
    {
        await clients.SelectClient(12);

        // A new session over the same preferences shows what SelectClient wrote there, not what
        // the first session object holds in memory.
        var afterRestart = new UserSessionImp(preferences);
        Assert.Equal(12, afterRestart.WorkgroupId);
        Assert.Equal("Globex", afterRestart.WorkgroupName);
        Assert.Equal("globex_db", afterRestart.DatabaseName);
        Assert.Equal(7, afterRestart.UserId);
        Assert.False(afterRestart.NeedsSelectWorkgroup);
        Assert.Equal("Globex", clients.GetSelectedClient().Name);
    }
}
