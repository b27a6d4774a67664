/*
 * Loads the assignee list for one case and exposes it as observable variables for a screen. Reload
 * checks connectivity, starts an analytics timer, sets Loading and pushes the search text and
 * reset flag into the Filter subject. InitFilter's pipeline waits for a one-second pause, fetches
 * through the data source and keeps only the newest fetch. Results go to SetAssignees, and errors
 * go to OnError, which rebuilds the pipeline because an errored subscription stops receiving
 * values. Dispose ends the current subscription.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Feature.Cases.Cases;
using PlatformSDK.Core;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Core.Network;
using PlatformSDK.Core.Paging;

namespace Feature.Cases.Assignees.ViewModels
{
    public class CaseAssigneesViewModelImp : CaseAssigneesViewModel, ScreenTrackable, IDisposable
    {
        private readonly CaseAssigneesDataSource caseAssigneesDataSource;
        private readonly Analytics analytics;
        private readonly NetworkConnection networkConnection;
        private readonly long caseId;
        private readonly long ownerId;
        /// <summary>
        /// Quiet period, in seconds, that Filter must see before a search is fetched.
        /// </summary>
        private const int DelaySec = 1;
        /// <summary>
        /// Current pipeline subscription; InitFilter replaces it after an error and Dispose clears
        /// it.
        /// </summary>
        private IDisposable disposable;

        /// <summary>
        /// Carries (searchCriteria, resetCache) from Reload into the pipeline.
        /// </summary>
        private Subject<(string, bool)> Filter { get; } = new Subject<(string, bool)>();

        public string TrackingName
        {
            get => "CaseAssignees";
        }

        public CaseAssigneesViewModelImp(long caseId, long ownerId, CaseAssigneesDataSource caseAssigneesDataSource,
            Analytics analytics, NetworkConnection networkConnection)
        {
            this.caseId = caseId;
            this.ownerId = ownerId;
            this.caseAssigneesDataSource = caseAssigneesDataSource;
            this.analytics = analytics;
            this.networkConnection = networkConnection;
            // Loading starts true, so the screen shows progress before the first Reload result
            // arrives.
            Loading = new Variable<bool>(true);
            Error = new Variable<Exception>(null);
            Assignees = new Variable<List<CaseAssigneeItemViewModel>>(null);
            ShowNetworkToast = new Variable<bool>(false);

            InitFilter();
        }

        public Variable<bool> Loading { get; }

        public Variable<Exception> Error { get; }

        public Variable<List<CaseAssigneeItemViewModel>> Assignees { get; }

        public Variable<bool> ShowNetworkToast { get; }
        private bool CanConnectToNetwork => networkConnection.CanConnectToNetwork();

        /// <summary>
        /// When offline, this only raises the toast and returns, leaving Loading, Error and
        /// Assignees as they were.
        /// </summary>
        public void Reload(string searchCriteria = null, bool resetCache = false)
        {
            if (CanConnectToNetwork)
            {
                ShowNetworkToast.OnNext(false);
            }
            else
            {
                ShowNetworkToast.OnNext(true);
                return;
            }

            analytics.Start("ViewModels", nameof(CaseAssigneesViewModel), nameof(Reload));
            Loading.Value = true;
            Error.Value = null;
            // Throttled: Reload("a") followed by Reload("ab") half a second later fetches only
            // "ab", one second after the second call.
            Filter.OnNext((searchCriteria, resetCache));
        }

        private void SetAssignees(List<CaseAssigneeItemViewModel> assignees)
        {
            Assignees.Value = assignees;
            Loading.Value = false;
            // Closes the analytics span opened by Reload.
            analytics.Finish("ViewModels", nameof(CaseAssigneesViewModel), nameof(Reload));
        }

        private void OnError(Exception exception)
        {
            // Clears Loading and Assignees so the screen shows only the error.
            Loading.Value = false;
            Assignees.Value = null;
            Error.Value = exception;
            // An error ends the pipeline's subscription to Filter. Without resubscribing here,
            // later Reload calls would push into a subject nobody observes and Loading would stay
            // true.
            InitFilter();
        }

        private void InitFilter()
        {
            // Throttle drops queued searches while the user types, and Switch drops the result of
            // a fetch already running once a newer search starts.
            disposable = Filter.Throttle(TimeSpan.FromSeconds(DelaySec))
                .Select(input =>
                {
                    // Always asks for the first page with the CaseSummaryPage defaults (page 0,
                    // size 10, "PAGE"); only the search text in input.Item1 varies.
                    var pageParams = new PageParams(
                        CaseSummaryPage.Defaults.PageNumber,
                        CaseSummaryPage.Defaults.PageSize,
                        CaseSummaryPage.Defaults.PaginationType,
                        null,
                        input.Item1,
                        CaseSummaryPage.Defaults.PageSize
                        );
                    // Returns a Task, which Switch then treats as a single-value source, dropping
                    // any older fetch still in flight.
                    return caseAssigneesDataSource.GetCaseAssigneeViewModels(caseId, ownerId, input.Item2, pageParams);
                })
                .Switch()
                .ObserveOn(Scheduler.CurrentThread)
                .SubscribeOn(Scheduler.CurrentThread)
                .Subscribe(
                    SetAssignees,
                    OnError
                );
        }

        /// <summary>
        /// After disposal, Reload still updates Loading and pushes into Filter, but nothing
        /// receives the value.
        /// </summary>
        public void Dispose()
        {
            disposable?.Dispose();
            disposable = null;
        }
    }
}
