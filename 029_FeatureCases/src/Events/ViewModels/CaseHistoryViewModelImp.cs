/*
 * Drives the case history screen: Reload fetches one page of events for a fixed case and publishes
 * the outcome through three observable variables. Loading is raised around the fetch, Data
 * receives the events, and FetchError receives a view-ready exception on any failure. Each reload
 * is logged to analytics as a start followed by either a finish or an error, tagged with the case
 * id.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using System.Diagnostics;
using System.Collections.Generic;

using PlatformSDK.Core;
using PlatformSDK.Core.Refactor;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Core.Paging;
using PlatformSDK.Core.Utils;
using Feature.Cases.Events.Services;
using Feature.Cases.Integration;

namespace Feature.Cases.Events.ViewModels
{
    public class CaseHistoryViewModelImp : CaseHistoryViewModel, ScreenTrackable
    {
        private readonly CaseEventsDataSource dataSource;
        private readonly UnitTestingShim shim;

        private readonly long caseId;
        private readonly PlatformSDK.Core.Analytics.Analytics analytics;

        public string TrackingName { get { return "CaseHistory"; } }

        private PageParams pageParams;

        private Stopwatch reloadStopwatch = new Stopwatch();

        /// <summary>
        /// Null until the first successful reload; a failed reload leaves the previous list in
        /// place.
        /// </summary>
        public Variable<List<EventViewModel>> Data { get; } = new Variable<List<EventViewModel>>(null);
        public Variable<Exception> FetchError { get; } = new Variable<Exception>(null);
        /// <summary>
        /// Starts true so the screen shows loading before Reload is first called.
        /// </summary>
        public Variable<bool> Loading { get; } = new Variable<bool>(true);


        public CaseHistoryViewModelImp(CaseEventsDataSource dataSource, long caseId, PlatformSDK.Core.Analytics.Analytics analytics)
        {
            this.dataSource = dataSource;
            this.shim = new UnitTestingShim();
            this.caseId = caseId;
            this.analytics = analytics;
            // Page index 0 with page size 50; pageParams is never reassigned, so every reload
            // requests the same page.
            pageParams = new PageParams(0, 50, "false", "modified");
        }

        /// <summary>
        /// Message plus at most the first 500 characters of the stack trace; for example, a
        /// 1200-character trace is cut to 500.
        /// </summary>
        private string BriefReason(Exception e)
        {
            return e.Message + ": " + e.StackTrace.Substring(0, Math.Min(500, e.StackTrace.Length));
        }

        /// <summary>
        /// async void cannot be awaited by callers, so every failure is caught here and routed to
        /// FetchError instead of escaping.
        /// </summary>
        public async void Reload()
        {
            try
            {
                analytics.Start("ViewModels", "CaseHistoryViewModel", "Reload", new Dictionary<string, string> { { "caseId", $"{caseId}" } });

                // Clears any earlier error first, so the view does not show a stale error while
                // loading.
                FetchError.OnNext(null);
                Loading.OnNext(true);
                // ConfigureAwait(false) means the OnNext calls that follow may run off the
                // captured context.
                var events = await dataSource.GetCaseEventsAsync(caseId, pageParams).ConfigureAwait(continueOnCapturedContext: false);
                // Loading is cleared before Data is published, so observers see loading end and
                // then the new list.
                Loading.OnNext(false);
                Data.OnNext(events);

                analytics.Finish("ViewModels", "CaseHistoryViewModel", "Reload", new Dictionary<string, string> { { "caseId", $"{caseId}" } });
            }
            catch (Exception ex)
            {
                Loading.OnNext(false);
                // The integrator converts the exception into the form the view expects.
                FetchError.OnNext(CasesIntegrator.Instance.ToExceptionForView(ex));
                analytics.Error("ViewModels", "CaseHistoryViewModel", "Reload", new Dictionary<string, string> { { "caseId", $"{caseId}" } }, ex);
            }

        }
    }


}
