/*
 * In-memory and no-op versions of the platform services the shared layer expects, plus a polling
 * helper for asynchronous state. The preferences and secure storage keep values in dictionaries
 * for the life of the object; the backend answers only GETs, from JSON keyed by URL path, and
 * records each path so tests can count fetches.
 */
using System.Diagnostics;
using System.Net.Http;
using Flurl.Http;
using Jalvenex.Shared.Constants;
using Newtonsoft.Json;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Network;
using Xunit;

namespace Tests.Shared;

// The app's preferences (Android shared preferences behind RuntimeConfigurator), kept in memory.
public class MemoryPreferences : RuntimeConfigurator
{
    private readonly Dictionary<string, object> values = new();

    public Task SetupAsync() => Task.CompletedTask;
    /// <summary>
    /// A missing key reads as an empty string, or 0 for GetLong; strings and longs share one
    /// dictionary, so reading a key with the other type's getter throws InvalidCastException.
    /// </summary>
    public string GetSetting(string key) => values.TryGetValue(key, out var v) ? (string)v : string.Empty;
    public void SetSetting(string key, string value) => values[key] = value;
    public long GetLong(string key) => values.TryGetValue(key, out var v) ? (long)v : 0;
    public void SetLong(string key, long value) => values[key] = value;
}

// The backend as RestApiService sees it: GET answers by path, deserialized like the app does.
public class BackendDouble : RestApiService
{
    public readonly Dictionary<string, string> JsonByPath = new();
    public readonly List<string> Requested = new();

    public Task<T> GetAsync<T>(IFlurlRequest request, bool isAuthorized = false, bool forceNewDataFromServer = false)
    {
        // Only the path is used, so the host and query are ignored and requests differing only in
        // query share one answer.
        var path = request.Url.Path;
        // Recorded before the lookup, so a path with no answer is still counted before the indexer
        // throws KeyNotFoundException.
        Requested.Add(path);
        // The app's serializer settings make the JSON field names map onto the models as they do
        // in the app.
        return Task.FromResult(JsonConvert.DeserializeObject<T>(JsonByPath[path], DebugPresetRemotes.Json.SerializerSettings));
    }

    /// <summary>
    /// The timeout is ignored and forceNewDataFromServer is passed as its default.
    /// </summary>
    public Task<T> GetAsync<T>(IFlurlRequest request, TimeSpan timeout, bool isAuthorized = false) => GetAsync<T>(request, isAuthorized);
    /// <summary>
    /// Writes throw, so tests over this double cover only reads.
    /// </summary>
    public Task<T> ExecuteAsync<T>(IFlurlRequest request, object data, HttpMethod method, bool isAuthorized = false) => throw new NotSupportedException();
    public Task<T> ExecuteAsync<T>(IFlurlRequest request, object data, HttpMethod method, TimeSpan timeout, bool isAuthorized = false) => throw new NotSupportedException();
}

public class NoUserProperties : SetUserProperty
{
    public void UserId(string userId) { }
    public void WorkgroupId(string workgroupId) { }
    public void WorkgroupName(string workgroupName) { }
    public void EfmUrl(string efmUrl) { }
}

public static class Wait
{
    /// <summary>
    /// Checks the condition on the calling thread every 10 ms and fails with "timed out" once 10
    /// seconds have passed.
    /// </summary>
    public static void Until(Func<bool> condition)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(clock.Elapsed < TimeSpan.FromSeconds(10), "timed out");
            Thread.Sleep(10);
        }
    }
}

// The device's secure storage, kept in memory.
public class MemorySecureStorage : Jalvenex.Shared.Auth.SecureStorage
{
    private readonly Dictionary<string, object> values = new();

    public Task SetAsync<T>(string key, T value) { values[key] = value; return Task.CompletedTask; }
    /// <summary>
    /// An absent key throws KeyNotFoundException rather than returning a default.
    /// </summary>
    public Task<T> GetAsync<T>(string key) => Task.FromResult((T)values[key]);
    /// <summary>
    /// Returns false when the key was not stored.
    /// </summary>
    public bool Remove(string key) => values.Remove(key);
    public void RemoveAll() => values.Clear();
}
