/*
 * Turns an AnalyticsBuilder into a platform Analytics sink. Start, Finish and Error have the
 * builder produce the event dictionary, pass it to SendEvent under the id stored in it, and return
 * that same dictionary to the caller. The two shorter SendEvent overloads feed into the dictionary
 * overload, so every send goes through one method.
 */
using System;

using System.Collections.Generic;

using PlatformSDK.Core.Analytics;

namespace Jalvenex.Shared.Analytics
{
    public class ConsoleAnalytics : PlatformSDK.Core.Analytics.Analytics
    {
        /// <summary>
        /// Set once by the constructor. Start, Finish and Error call through it, so it must be
        /// non-null when they run.
        /// </summary>
        readonly AnalyticsBuilder analyticsBuilder;

        // NB: Even this one is part of analytics contract
        public const string EventID = "EventID";

        public ConsoleAnalytics(AnalyticsBuilder analyticsBuilder)
        {
            this.analyticsBuilder = analyticsBuilder;
        }

        public void SendEvent(string eventId) => SendEvent(eventId, (IDictionary<string, string>)null);

        public void SendEvent(string eventId, string paramName, string value) =>
            SendEvent(eventId, new Dictionary<string, string>
        {
            {paramName, value }
        });

        public void SendEvent(string eventId, IDictionary<string, string> parameters)
        {
            if (parameters != null)
            {
                foreach (KeyValuePair<string, string> pair in parameters)
                {
                }
            }
        }

        public IDictionary<string, string> Start(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> eventParams = null)
        {
            IDictionary<string, string> result = analyticsBuilder.Start(sourceNamespace, sourceClass, sourceFunction, eventParams);

            // The indexer throws KeyNotFoundException if the builder's dictionary has no EventID
            // key, so every builder result must carry one. The whole dictionary is also passed on
            // as the event parameters.
            SendEvent(result[EventID], result);

            return result;
        }

        public IDictionary<string, string> Finish(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> eventParams = null)
        {
            IDictionary<string, string> result = analyticsBuilder.Finish(sourceNamespace, sourceClass, sourceFunction, eventParams);

            SendEvent(result[EventID], result);

            return result;
        }

        public IDictionary<string, string> Error(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> eventParams = null, Exception exception = null)
        {
            IDictionary<string, string> result = analyticsBuilder.Error(sourceNamespace, sourceClass, sourceFunction, eventParams, exception);

            SendEvent(result[EventID], result);

            return result;
        }
    }
}
