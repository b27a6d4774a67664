/*
 * Tests that one case status list loads its first page as soon as it is created and adds the next
 * page when asked. Pages come from a fake service that serves 15 numbered cases. A fixed
 * configuration supplies the labels for status and priority 2, the loader does nothing, and a test
 * integrator runs main work on the current thread and background work on the task pool. Because of
 * those pool threads, the test polls with Wait.Until instead of asserting straight after each
 * call.
 */
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Autofac.Core;
using Easy.MessageHub;
using Feature.Cases.Common.Serializable;
using Feature.Cases.Integration;
using Feature.Cases.List.Serializable;
using Feature.Cases.List.Services;
using Feature.Cases.List.ViewModels;
using Jalvenex.Shared.Analytics;
using Newtonsoft.Json;
using PlatformSDK.Core.Refactor;
using Tests.Shared;
using Xunit;

namespace Tests.Cases;

// One status tab as the cases screen builds it: the list loads its first page when created and
// LoadNextPage appends the next one, each page fetched through CasesDataSourceImp.
public class CaseListViewModelTests
{
    /// <summary>
    /// Traced: the first wait expects 10 cases, so page 0 holds ids 1 to 10. Page 1 then gets the
    /// remaining 5 (11 to 15), which brings the total to 15.
    /// </summary>
    [Fact]
    public void LoadsFirstPageOnCreationAndAppendsTheNextPage()
    {
        // The static instance is replaced before anything is built, so any hook the list code
        // reads through CasesIntegrator.Instance comes from TestCasesIntegrator below.
        CasesIntegrator.Instance = new TestCasesIntegrator();
        var service = new PagedCaseListService(total: 15);
        var dataSource = new CasesDataSourceImp(service, new ConfigurationService());
        var status = new CaseStatusViewModelImp(0, 15, "On Hold", "2");

        // The list is disposed by using when the test ends. Creating it is what starts the first
        // page request, so nothing is called before the first wait.
        using var list = new CaseListViewModelImp(status, dataSource, new MessageHub(), new ConsoleAnalytics(new AnalyticsBuilderImp()), new NoLoader());
        // The test also waits for IsLoadingCases to fall, not just for the count. This lets the
        // first load finish before LoadNextPage is called, so the second request does not overlap
        // the first.
        Wait.Until(() => list.Cases.Value.Count == 10 && !list.IsLoadingCases.Value);
        list.LoadNextPage();
        Wait.Until(() => list.Cases.Value.Count == 15);

        // Exactly two requests, in order 0 then 1, show that page 0 was not fetched again when the
        // next page was added.
        Assert.Equal(new[] { 0, 1 }, service.RequestedPages);
        // The ids 1 to 15 in ascending order show that page 1 was appended after page 0, not put
        // in its place or reordered.
        Assert.Equal(Enumerable.Range(1, 15).Select(i => (long)i), list.Cases.Value.Select(c => c.CaseId));
        // The title combines the case id with the Title the fake service gave case 1.
        Assert.Equal("#1:Case 1", list.Cases.Value[0].Title);
        // The on-hold label comes from the feature's own Strings resource.
        Assert.Equal("On Hold", list.Cases.Value[0].Status);
        // Every fake case has Priority 2, which the configuration below labels "High".
        Assert.Equal("High", list.Cases.Value[0].Priority);
        Assert.Null(list.CasesFetchError.Value);
    }

    /// <summary>
    /// Serves ids 1 to total, split into pages of itemsPerPage. It records each page number it is
    /// asked for.
    /// </summary>
    private sealed class PagedCaseListService(int total) : CaseListService
    {
        public List<int> RequestedPages { get; } = new();

        public Task<CasesResponse> GetCasesAsync(int statusValue, int page = 0, int itemsPerPage = 1, bool orderAscending = false)
        {
            // The lock is there because requests may arrive on task-pool threads while the test
            // thread reads the list.
            lock (RequestedPages) RequestedPages.Add(page);
            // Example with itemsPerPage 10 and total 15: page 1 starts at 11 with count min(10, 5)
            // = 5, giving ids 11 to 15. For page 2, min(10, -5) is -5, and Math.Max turns it into
            // 0, so the page is empty instead of Enumerable.Range throwing on a negative count.
            var cases = Enumerable.Range(page * itemsPerPage + 1, Math.Max(0, Math.Min(itemsPerPage, total - page * itemsPerPage)))
                .Select(id => new Case { Id = id, Title = $"Case {id}", Status = statusValue, Priority = 2, Created = DateTimeOffset.UtcNow })
                .ToList();
            // TotalCount is always the full total, whatever the page. PageIndex echoes the
            // requested page.
            return Task.FromResult(new CasesResponse { Cases = cases, TotalCount = total, PageIndex = page });
        }
    }

    /// <summary>
    /// There is one status, value 2 labelled "onhold", and one priority, value 2 labelled "High".
    /// </summary>
    private sealed class ConfigurationService : CaseListConfigurationService
    {
        public Task<CaseListConfiguration> GetConfigurationAsync() => Task.FromResult(new CaseListConfiguration
        {
            Statuses = new CaseStatusesDto { Values = new() { new CaseStatusValueDto { Value = 2, Label = "onhold" } } },
            Priorities = new CaseOptionsDto { Values = new() { new CaseOptionValueDto { Value = 2, Label = "High" } } },
        });
    }

    /// <summary>
    /// Loading the cases data is a no-op here, so nothing outside the paged service is fetched.
    /// </summary>
    private sealed class NoLoader : CasesLoader
    {
        public void LoadCasesData(bool silently) { }
    }

    // The app's integrator lives in JalvenexShared; this one gives the few hooks the list uses.
    private sealed class TestCasesIntegrator : CasesIntegrator
    {
        public override string ToRelativeString(DateTime date) => date.ToString("d");
        public override void DisposedBy(IDisposable disposable, CompositeDisposable disposeBag) => disposeBag.Add(disposable);
        /// <summary>
        /// Main-scheduler work runs on the thread that schedules it.
        /// </summary>
        public override IScheduler MainScheduler => CurrentThreadScheduler.Instance;
        /// <summary>
        /// Background work runs on task-pool threads, which is why RequestedPages is locked and the
        /// test polls.
        /// </summary>
        public override IScheduler BackgroundScheduler => TaskPoolScheduler.Default;
        /// <summary>
        /// An empty list passes through unchanged instead of becoming an error.
        /// </summary>
        public override IObservable<IList<T>> ErrorIfEmpty<T>(IObservable<IList<T>> observable) => observable;
        public override IObservable<T> Rethrow<T>(IObservable<T> observable) => observable;
        public override Exception ToExceptionForView(Exception exception) => exception;
        public override string CasesShort => "Cases";

        /// <summary>
        /// Each member from here to the end either throws NotSupportedException or returns a fixed
        /// value. Any use of a thrown-on member by the list makes the test fail at that call.
        /// </summary>
        public override DateTimeOffset ToDateTimeOffset(string date) => throw new NotSupportedException();
        public override DateTimeOffset ToLocalDateTimeOffset(string date) => throw new NotSupportedException();
        public override string DateFormatShortDateAndTimeAmPm => throw new NotSupportedException();
        /// <summary>
        /// A new default settings object is returned on every read.
        /// </summary>
        public override JsonSerializerSettings SerializerSettings => new JsonSerializerSettings();
        public override int CasesDrawerMenuItem => throw new NotSupportedException();
        public override int ViewErrorNoDataType => throw new NotSupportedException();
        public override string offline_error_message => throw new NotSupportedException();
        public override string NetworkUnreachable => throw new NotSupportedException();
        public override string CaseDetails => throw new NotSupportedException();
        public override string ResponseDetails => throw new NotSupportedException();
        public override string AssigneeUpdateError => throw new NotSupportedException();
        public override string CaseStatusUpdateError => throw new NotSupportedException();
        public override string PriorityUpdateError => throw new NotSupportedException();
        public override string CustomPropertyUpdateError => throw new NotSupportedException();
        public override string CasesDetailHistory => throw new NotSupportedException();
        public override string NoCaseDataHistoryTitle => throw new NotSupportedException();
        public override string NoCaseDataHistoryMessage => throw new NotSupportedException();
        public override string CasesDetailsReplyToCustomer => throw new NotSupportedException();
        public override string GenericCaseErrorTitle => throw new NotSupportedException();
        public override string GenericCaseErrorButtonTitle => throw new NotSupportedException();
        public override string CasesListItemNoCommentProvided => throw new NotSupportedException();
        public override string CasesListNoDataTemplate => throw new NotSupportedException();
        public override string NoUserResponses => throw new NotSupportedException();
        public override string NoUserResponsesFoundForThisCase => throw new NotSupportedException();
        public override string CasesNotificationChannel => throw new NotSupportedException();
        public override Exception GetNoDataException() => throw new NotSupportedException();
        public override Exception GetDebugPresetException() => throw new NotSupportedException();
        /// <summary>
        /// Both fetch and push simulation are switched off, so no forced errors enter the list.
        /// </summary>
        public override bool SimulateFetchDataException() => false;
        public override bool SimulatePushDataException() => false;
        public override ViewError ToViewError(Exception exception) => throw new NotSupportedException();
        public override bool IsAlreadySetException(Exception exception) => false;
        public override string GetCasesNotificationChannel() => throw new NotSupportedException();
        public override bool CanSendCaseEmail => false;
        public override bool CanEditCaseAssignment => false;
        public override T Resolve<T>(IEnumerable<Parameter> parameters = null) => throw new NotSupportedException();
        public override void ThrowNotImplementedExceptionForDebugAndQA() => throw new NotSupportedException();
    }
}
