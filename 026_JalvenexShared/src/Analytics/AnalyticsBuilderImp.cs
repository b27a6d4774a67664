/*
 * Builds the parameter dictionaries for start, finish and error analytics events, and keeps
 * per-instance state for load timing and screen changes. Start restarts one shared stopwatch and
 * Finish stops it to report elapsed milliseconds, so each Finish has to follow its matching Start.
 * Start also compares the caller's namespace and class with the last recorded screen. On a change,
 * it adds the previous screen's name and time spent there, then records the new screen. Incoming
 * keys have dots turned into underscores, and because every addition uses TryAdd, keys the caller
 * supplies take precedence over generated ones.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using PlatformSDK.Core.Extensions;
using PlatformSDK.Core.Network;


namespace Jalvenex.Shared.Analytics
{
    public class AnalyticsBuilderImp : AnalyticsBuilder
    {
        public const int ZERO = 0;
        public const int ONE_THOUSAND = 1000;
        public bool IncludeSourceInfo { get; set; }

        /// <summary>
        /// Upper bound on the stack-trace characters that LongerReason appends after the message.
        /// </summary>
        public int StackTraceLength { get; set; } = 1000;

        /// <summary>
        /// Empty until the first ResetScreen, so the first screen change reports no ScreenTime.
        /// </summary>
        private string lastSourceNamespace = "";
        private string lastSourceClass = "";
        private string lastSourceFunction = "";
        /// <summary>
        /// Set together with the three source fields in ResetScreen and subtracted from the current
        /// time on the next screen change.
        /// </summary>
        private DateTime lastScreenStartedAt;
        private const string _ = "_";
        private const string Success = "Success";
        /// <summary>
        /// Reason keeps at most this many characters of an exception message; a 250-character
        /// message becomes its first 200.
        /// </summary>
        private const int MaxReasonLength = 200;

        public AnalyticsBuilderImp()
        {
        }

        /// <summary>
        /// Timer looks up a fixed key regardless of its arguments, so this dictionary holds at most
        /// one stopwatch, shared by every Start/Finish pair.
        /// </summary>
        private readonly Dictionary<string, Stopwatch> timers = new();
       
        /// <summary>
        /// The timer is restarted before anything else, so the measured load time starts here.
        /// ScreenTime runs last and may return a new dictionary carrying the previous screen's
        /// ScreenTime and ScreenName.
        /// </summary>
        public IDictionary<string, string> Start(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> initialParams = null)
        {
            StartLoadTimer(sourceNamespace, sourceClass, sourceFunction);

            var analyticsParams = NewDictionary(initialParams);
            if (IncludeSourceInfo)
            {
                analyticsParams.TryAdd("sourceNamespace", sourceNamespace);
                analyticsParams.TryAdd("sourceClass", sourceClass);
                analyticsParams.TryAdd("sourceFunction", sourceFunction);
                analyticsParams.TryAdd("DateTime", $"{DateTime.Now}");
            }
            analyticsParams.TryAdd("EventID", EventID(sourceClass, sourceFunction, "Start"));

            analyticsParams = ScreenTime(sourceNamespace, sourceClass, sourceFunction, analyticsParams);

            return analyticsParams;
        }

        /// <summary>
        /// Examples with sourceClass "LoginViewModel": an empty function gives "Login_Start",
        /// "Load" gives "Login_Load_Start", and "Load_Done" already contains an underscore, so the
        /// default tail is dropped and the result is "Login_Load_Done".
        /// </summary>
        private string EventID(string sourceClass, string sourceFunction, string defaultTail)
        {
            if (string.IsNullOrEmpty(sourceFunction))
            {
                return ScreenName(sourceClass) + _ + defaultTail;
            }
            if (sourceFunction.Contains(_))
            {
                return ScreenName(sourceClass) + _ + sourceFunction;
            }
            return $"{ScreenName(sourceClass)}{_}{sourceFunction}{_}{defaultTail}";
        }

        /// <summary>
        /// Always returns a fresh dictionary, so the caller's one is never changed; null gives an
        /// empty one. If "a.b" and "a_b" are both present, whichever is enumerated first keeps the
        /// "a_b" slot.
        /// </summary>
        private IDictionary<string, string> NewDictionary(IDictionary<string, string> initialParams = null)
        {
            var analyticsParams = new Dictionary<string, string>();
            if (initialParams != null)
            {
                foreach (var key in initialParams?.Keys)
                {
                    analyticsParams.TryAdd(key.Replace(".", "_"), initialParams[key]);
                }
            }

            return analyticsParams;
        }

        /// <summary>
        /// If Start was never called, Timer creates an unstarted stopwatch and this reports 0.
        /// </summary>
        public IDictionary<string, string> Finish(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> initialParams = null)
        {
            var analyticsParams = NewDictionary(initialParams);
            
            var milliseconds = MillisecondsToLoad(sourceNamespace, sourceClass, sourceFunction);
            analyticsParams.TryAdd("MillisecondsToLoad", $"{milliseconds}");
            analyticsParams.TryAdd("EventID", EventID(sourceClass, sourceFunction, Success));
            return analyticsParams;
        }

        /// <summary>
        /// A new GUID is generated on every call under linkConsoles, so each error event gets a
        /// distinct value.
        /// </summary>
        public IDictionary<string, string> Error(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> initialParams = null, Exception exception = null)
        {
            var analyticsParams = NewDictionary(initialParams);
            analyticsParams.TryAdd("Reason", Reason(exception));
            analyticsParams.TryAdd("EventID", EventID(sourceClass, sourceFunction, "Error"));
            var eventId =  Guid.NewGuid().ToString();
            analyticsParams.TryAdd("linkConsoles", eventId);
            analyticsParams.TryAdd("networkType", ReachabilityListener.CurrentNetwork.ToString());
            return analyticsParams;
        }

        /// <summary>
        /// When the screen is unchanged, the caller's dictionary is returned as the same instance;
        /// otherwise ResetScreen returns a new copy.
        /// </summary>
        public IDictionary<string, string> ScreenTime(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> eventParams = null)
        {
            if (IsOldScreen(sourceNamespace, sourceClass))
            {
                return eventParams;
            }

            return ResetScreen(sourceNamespace, sourceClass, sourceFunction, eventParams);
        }

        /// <summary>
        /// Only namespace and class are compared, so a different function on the same class does
        /// not count as a new screen.
        /// </summary>
        public bool IsOldScreen(string sourceNamespace, string sourceClass)
        {
            return lastSourceNamespace.Equals(sourceNamespace) && lastSourceClass.Equals(sourceClass);
        }

        public string ViewModel => "ViewModel";
        /// <summary>
        /// Removes every occurrence of "ViewModel": "LoginViewModel" becomes "Login".
        /// </summary>
        public string ScreenName(string sourceClass)
        {
            return sourceClass.Replace(ViewModel, string.Empty);
        }

        /// <summary>
        /// The previous screen's duration is written as a TimeSpan string such as
        /// "00:00:05.1234567" before the new screen's fields overwrite the old ones.
        /// </summary>
        public IDictionary<string, string> ResetScreen(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> eventParams = null)
        {
            var now = DateTime.Now;
            var analyticsParams = NewDictionary(eventParams);

            if (!string.IsNullOrEmpty(lastSourceClass))
            {
                var screenTime = now - lastScreenStartedAt;
                analyticsParams.TryAdd("ScreenTime", screenTime.ToString());
                analyticsParams.TryAdd("ScreenName", ScreenName(lastSourceClass) ?? "");
            }

            lastScreenStartedAt = now;
            lastSourceNamespace = sourceNamespace;
            lastSourceClass = sourceClass;
            lastSourceFunction = sourceFunction;
            return analyticsParams;
        }

        private string Reason(Exception ex)
        {
            if (ex == null)
            {
                return string.Empty;
            }

            if (ex.Message.Length <= MaxReasonLength)
            {
                return ex.Message;
            }

            return ex.Message.Substring(0, MaxReasonLength);
        }

        private string LongerReason(Exception e)
        {
            if (e == null)
            {
                return string.Empty;
            }
            // The result has the form "message: trace", with the trace cut to StackTraceLength
            // characters.
            string stackTrace = e.StackTrace.Length > StackTraceLength ? e.StackTrace.Substring(0, StackTraceLength) : e.StackTrace;
            return e.Message + ": " + stackTrace;
        }

        private Stopwatch Timer(string sourceNamespace, string sourceClass, string sourceFunction)
        {
            string key = "keyTimer";
            if (!timers.ContainsKey(key) || timers[key] == null)
            {
                timers[key] = new Stopwatch();
            }
            return timers[key];
        }

        private void StartLoadTimer(string sourceNamespace, string sourceClass, string sourceFunction)
        {
            var timer = Timer(sourceNamespace, sourceClass, sourceFunction);
            timer.Reset();
            timer.Start();
        }
        private long MillisecondsToLoad(string sourceNamespace, string sourceClass, string sourceFunction)
        {
            var timer = Timer(sourceNamespace, sourceClass, sourceFunction);
            timer.Stop();
            return timer.ElapsedMilliseconds;
        }
    }
}
