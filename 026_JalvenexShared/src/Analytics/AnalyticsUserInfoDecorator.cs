/*
 * Sits between callers and a set of BaseAnalytics sinks, gating events on the consent flags in
 * UserSession and adding WorkgroupID and UserID to every event it sends. Start and Finish get
 * their parameters from the AnalyticsBuilder and send them under the builder's EventID. Start also
 * sends a separate screen-time event when the builder reports a screen change. Error sends an
 * analytics event and reports the exception to crashlytics, each only if its own consent flag is
 * set. When consent is off, callers get their own parameters back and the builder is never called.
 */
using System;
using System.Collections.Generic;
using Jalvenex.Shared.Analytics;
using Jalvenex.Shared.User.Session;
using Flurl;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Network;


namespace Jalvenex.Shared.Analytics
{
    public class AnalyticsUserInfoDecorator : PlatformSDK.Core.Analytics.Analytics, BaseAnalytics
    {
        private readonly IEnumerable<BaseAnalytics> baseAnalytics;
        private readonly UserSession userSession;
        private readonly AnalyticsBuilder analyticsBuilder;
        private readonly CrashlyticsService crashlyticsService;
        public const string EventID = "EventID";
        public const string NotSpecified = "Not Specified";

        /// <summary>
        /// Read from the session on every call, so a change in consent applies to the next event.
        /// </summary>
        public bool SendAnalytics => userSession.AllowsAnalytics;
        public bool SendCrashlytics => userSession.AllowsCrashlytics;
        public AnalyticsUserInfoDecorator(IEnumerable<BaseAnalytics> baseAnalytics, UserSession userSession, AnalyticsBuilder analyticsBuilder, CrashlyticsService errorReportingService)
        {
            this.baseAnalytics = baseAnalytics;
            this.userSession = userSession;
            this.analyticsBuilder = analyticsBuilder;
            crashlyticsService = errorReportingService;
        }

        public void SendEvent(string eventId)
        {
            SendEvent(eventId, null);
        }

        public void SendEvent(string eventId, string paramName, string value)
        {
            SendEvent(eventId, new Dictionary<string, string> { { paramName, value } });
        }

        /// <summary>
        /// Every sink receives the same decorated dictionary instance.
        /// </summary>
        public void SendEvent(string eventId, IDictionary<string, string> parametersIn)
        {
            var parametersOut = Decorate(parametersIn);
            foreach (var analytics in baseAnalytics)
            {
                analytics.SendEvent(eventId, parametersOut);
            }
        }

        /// <summary>
        /// Copies the input and then adds the two ID keys with TryAdd, so IDs already present in
        /// the input are kept. Null or empty input yields just the two ID entries.
        /// </summary>
        public IDictionary<string, string> Decorate(IDictionary<string, string> parametersIn)
        {
            var parametersOut = new Dictionary<string, string>();
            if (parametersIn != null && parametersIn.Keys.Count > 0)
            {
                foreach (var key in parametersIn.Keys)
                {
                    parametersOut.TryAdd(key, parametersIn[key]);
                }
            }

            parametersOut.TryAdd("WorkgroupID", WorkgroupID);
            parametersOut.TryAdd("UserID", UserID);
            return parametersOut;
        }

        private IDictionary<string, string> UserDetails => new Dictionary<string, string>
        {
            {"WorkgroupId", GetString(userSession.WorkgroupId)},
            {"WorkgroupName", GetString(userSession.WorkgroupName)},
            {"HostName", GetString(userSession.HostName)},
            {"UserId", GetString(userSession.UserId)}
        };

        /// <summary>
        /// A default value or an empty string maps to "Not Specified": 0L, null and "" all give
        /// that text, while 42 gives "42".
        /// </summary>
        private static string GetString<T>(T value)
        {
            return Equals(value, default(T)) || string.IsNullOrEmpty(value.ToString()) ? NotSpecified : value.ToString();
        }

        private string UserID
        {
            get
            {
                // A missing session or a non-positive ID both report "Not Specified".
                var id = 0L;
                if (userSession != null)
                {
                    id = userSession.UserId;
                }
                return id <= 0 ? NotSpecified : $"{id}";
            }
        }

        private string WorkgroupID
        {
            get
            {
                var id = 0L;
                if (userSession != null)
                {
                    id = userSession.WorkgroupId;
                }
                return id <= 0 ? NotSpecified : $"{id}";
            }
        }

        public IDictionary<string, string> Start(string sourceNamespace, string sourceClass, string sourceFunction,
            IDictionary<string, string> eventParams = null)
        {
            // Returning early here also skips the builder, so the load timer is not restarted and
            // the screen change is not recorded.
            if (!SendAnalytics) return eventParams;
            var analyticsParams = analyticsBuilder.Start(sourceNamespace, sourceClass, sourceFunction, eventParams);
            SendEvent(analyticsParams[EventID], analyticsParams);
            // Runs after the Start event has been sent. It adds networkType to the same
            // dictionary, so the returned parameters carry networkType whenever a screen change
            // was reported.
            ScreenTime(analyticsParams);
            return analyticsParams;
        }

        public void ScreenTime(IDictionary<string, string> eventParams)
        {
            if (eventParams.ContainsKey("ScreenTime"))
            {
                // With ScreenName "Login" the event ID is "Login_ScreenTime".
                string eventId = eventParams["ScreenName"] + "_ScreenTime";
                eventParams.TryAdd("networkType", ReachabilityListener.CurrentNetwork.ToString());
                SendEvent(eventId, eventParams);
            }
        }

        public IDictionary<string, string> Finish(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> eventParams = null)
        {
            if (!SendAnalytics) return eventParams;
            var analyticsParams = analyticsBuilder.Finish(sourceNamespace, sourceClass, sourceFunction, eventParams);
            SendEvent(analyticsParams[EventID], analyticsParams);
            return analyticsParams;
        }

        public IDictionary<string, string> Error(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> eventParams = null, Exception exception = null)
        {
            // Parameters are built whenever either consent is given. Decorate runs here and again
            // inside SendEvent, and TryAdd keeps the first ID values.
            if (SendAnalytics || SendCrashlytics)
            {
                var analyticsParams = analyticsBuilder.Error(sourceNamespace, sourceClass, sourceFunction, eventParams, exception);
                var decoratedParams = Decorate(analyticsParams);
                if (SendAnalytics)
                {
                    SendEvent(decoratedParams[EventID], decoratedParams);
                }

                if (SendCrashlytics)
                {
                    crashlyticsService.ReportError(exception);
                }

                // Decorated parameters are returned even when only crashlytics consent is set and
                // no analytics event was sent.
                return decoratedParams;
            }
            return eventParams;
        }
    }
}
