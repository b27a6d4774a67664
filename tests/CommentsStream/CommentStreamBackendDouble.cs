/*
 * Fakes the REST service for the comment stream. Every GET or execute call is routed by the end of
 * its URL path. The filter-options path deserializes FiltersJson into the requested type. The
 * filter path builds a page of synthetic feedback records from the request body, and any other
 * path throws. CreateDataSource connects the real filter and feedback services and a fresh Realm
 * file to this double, so a test runs the app's data source without a network.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Autofac.Core;
using Feature.CommentsStream.Common.DataSource;
using Feature.CommentsStream.Filter.Services;
using Feature.CommentsStream.Integration;
using Feature.CommentsStream.List.Services;
using Flurl.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Network;
using PlatformSDK.Core.Persistence;
using Realms;

namespace Tests.CommentsStream;

/// <summary>
/// Test double of the HTTP service: answers the comment stream's two endpoints from JSON it holds,
/// paging the feedback records after the lastRecordId the client sends.
/// </summary>
internal class CommentStreamBackendDouble : RestApiService
{
    /// <summary>
    /// The field is read on every filter-options call, so a test can replace it before calling. It
    /// holds three sources and two channels.
    /// </summary>
    public string FiltersJson = @"{
      ""sources"": [
        { ""id"": 1, ""name"": ""Store Survey"", ""type"": ""Survey"", ""measures"": [ { ""id"": 11, ""abbr"": ""NPS"" }, { ""id"": 12, ""abbr"": ""CSAT"" } ] },
        { ""id"": 2, ""name"": ""Web Survey"", ""type"": ""Survey"", ""measures"": [ { ""id"": 21, ""abbr"": ""NPS"" } ] },
        { ""id"": 3, ""name"": ""Quick Poll"", ""type"": ""Poll"", ""measures"": [ { ""id"": 31, ""abbr"": ""CES"" } ] } ],
      ""channels"": [ { ""id"": 100, ""name"": ""Surveys"", ""type"": ""Survey"" }, { ""id"": 102, ""name"": ""Polls"", ""type"": ""Poll"" } ]
    }";

    /// <summary>
    /// This sets the size of the record set that is paged; records have ids 1 to RecordCount.
    /// </summary>
    public int RecordCount = 25;

    /// <summary>
    /// Every overload ignores timeout, authorization, the force-refresh flag and the HTTP method,
    /// and returns an already completed task.
    /// </summary>
    public Task<T> GetAsync<T>(IFlurlRequest request, bool isAuthorized = false, bool forceNewDataFromServer = false) =>
        Task.FromResult(Answer<T>(request, null));

    public Task<T> GetAsync<T>(IFlurlRequest request, TimeSpan timeout, bool isAuthorized = false) =>
        Task.FromResult(Answer<T>(request, null));

    public Task<T> ExecuteAsync<T>(IFlurlRequest request, object data, HttpMethod method, bool isAuthorized = false) =>
        Task.FromResult(Answer<T>(request, data));

    public Task<T> ExecuteAsync<T>(IFlurlRequest request, object data, HttpMethod method, TimeSpan timeout, bool isAuthorized = false) =>
        Task.FromResult(Answer<T>(request, data));

    private T Answer<T>(IFlurlRequest request, object data)
    {
        var path = request.Url.Path;
        // Only the end of the path is compared, so the base URL's host plays no part.
        if (path.EndsWith("/commentStream/filterOptions"))
            return JsonConvert.DeserializeObject<T>(FiltersJson);
        if (path.EndsWith("/commentStream/filter"))
        {
            var args = JObject.FromObject(data);
            // A missing or null lastRecordId starts from the first record.
            var after = (long?)args["lastRecordId"] ?? 0;
            var pageSize = (int)args["pageSize"];
            // Example with RecordCount 25, lastRecordId 10 and pageSize 10: ids holds 11 to 25 (15
            // ids), so the page is 11 to 20, hasNext is true and recordsNextPage is min(10, 5) =
            // 5. With lastRecordId 20, ids holds 5 ids, hasNext is false and recordsNextPage is 0.
            var ids = Enumerable.Range(1, RecordCount).Select(i => (long)i).Where(id => id > after).ToList();
            // Every record has the same project and measure. The essay text carries the id so
            // tests can tell records apart, and modifiedDate gets older as the id rises.
            var page = ids.Take(pageSize).Select(id => new JObject
            {
                ["recordId"] = id,
                ["modifiedDate"] = DateTimeOffset.UtcNow.AddHours(-id),
                ["project"] = new JObject { ["name"] = "Store Survey", ["projectType"] = 0, ["id"] = 1 },
                ["measure"] = new JObject { ["abbreviation"] = "NPS", ["score"] = 3, ["range"] = "negative" },
                ["essay"] = new JObject { ["value"] = $"comment {id}" },
            });
            var response = new JObject
            {
                ["hasNext"] = ids.Count > pageSize,
                ["recordsNextPage"] = Math.Min(pageSize, Math.Max(0, ids.Count - pageSize)),
                ["records"] = new JArray(page),
            };
            // The JSON is mapped into the caller's response type by Newtonsoft's default
            // serializer.
            return response.ToObject<T>();
        }
        throw new InvalidOperationException($"No endpoint {path}");
    }

    /// <summary>The data source as the app's DI joins it: the real services over this double.</summary>
    public CommentStreamDataSourceImp CreateDataSource()
    {
        // ??= keeps any integrator already installed.
        CommentStreamIntegrator.Instance ??= new TestIntegrator();
        var settings = new Tests.Shared.MemoryPreferences();
        // The services build their request URLs under this base URL.
        settings.SetSetting(ConfigKeys.BaseUrlKey, "https://backend.test");
        // The error hook returns a faulted task with the same exception, so a failure reaches the
        // caller unchanged.
        Func<IFlurlRequest, Exception, Task> rethrow = (_, e) => Task.FromException(e);
        // Each data source gets its own Realm file, so cached records never carry over between
        // tests.
        var realm = new RealmWrapperImp(new RealmConfiguration($"comments-{Guid.NewGuid()}.realm"), 1);
        return new CommentStreamDataSourceImp(
            new FilterServiceImp(settings, this, () => 7, rethrow),
            new CustomerFeedbackServiceImp(settings, this, () => 7, rethrow),
            realm);
    }

    private class TestIntegrator : CommentStreamIntegrator
    {
        /// <summary>
        /// With immediate schedulers, both main and background work run at once on the calling
        /// thread, so results are there when a call returns.
        /// </summary>
        public override System.Reactive.Concurrency.IScheduler MainScheduler => System.Reactive.Concurrency.ImmediateScheduler.Instance;
        public override System.Reactive.Concurrency.IScheduler BackgroundScheduler => System.Reactive.Concurrency.ImmediateScheduler.Instance;
        public override string offline_error_message => "offline";
        public override string network_unreachable => "unreachable";
        public override string ToRelativeString(DateTime date) => date.ToString("u");
        /// <summary>
        /// Any attempt to resolve a dependency through the integrator fails the test.
        /// </summary>
        public override T Resolve<T>(IEnumerable<Parameter>? parameters = null) => throw new NotSupportedException();
    }
}
