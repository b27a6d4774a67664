/*
 * Sends named analytics events to Firebase Analytics on Android. Both convenience overloads of
 * SendEvent funnel into the dictionary overload. That overload maps the raw id through the
 * injected FirebaseEvent, fetches the FirebaseAnalytics instance for the stored context on every
 * call, and copies string parameters into a Bundle. Start, Finish and Error return a one-entry
 * dictionary naming their own method and this class, whatever arguments they receive.
 */
using System.Collections.Generic;
using PlatformSDK.Core.Analytics;
using Android.Content;
using Firebase.Analytics;
using PlatformSDK.Core.Extensions;
using Android.OS;

namespace Jalvenex.LegacyUI.Droid.Analytics
{
    public class FirebaseAnalyticsDroid : PlatformSDK.Core.Analytics.Analytics, BaseAnalytics
    {
        private readonly WeakReferenceEx<Context> weakContext;
        private readonly FirebaseEvent firebaseEvent;

        public FirebaseAnalyticsDroid(Context context, FirebaseEvent firebaseEvent)
        {
            // The context is kept wrapped and only unwrapped through Value when an event is sent.
            this.weakContext = WeakReferenceEx.Create(context);
            this.firebaseEvent = firebaseEvent;
        }

        public void SendEvent(string eventId)
        {
            // A null dictionary makes the final overload log the event without a Bundle.
            SendEvent(eventId, null);
        }

        public void SendEvent(string eventId, string paramName, string value)
        {
            // Wraps the single pair in a dictionary; a null paramName makes this initializer throw
            // ArgumentNullException.
            var parameters = new Dictionary<string, string>
            {
                { paramName, value }
            };

            SendEvent(eventId, parameters);
        }

        public void SendEvent(string rawEventId, IDictionary<string, string> parameters)
        {
            // Every event id passes through CompliantId before it reaches Firebase, whichever
            // overload was called.
            string eventId = firebaseEvent.CompliantId(rawEventId);
            var analytics = FirebaseAnalytics.GetInstance(weakContext.Value);

            if (parameters == null)
            {
                analytics.LogEvent(eventId, null);
            }
            else
            {
                // An empty dictionary still produces an empty Bundle rather than a null one; every
                // value is stored as a string.
                var bundle = new Bundle();
                foreach (KeyValuePair<string, string> entry in parameters)
                {
                    bundle.PutString(entry.Key, entry.Value);
                }

                analytics.LogEvent(eventId, bundle);
            }
        }

        public IDictionary<string, string> Start(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> eventParams = null)
        {
            return new Dictionary<string, string> { { "Start", "FirebaseAnalyticsDroid" } };

        }

        public IDictionary<string, string> Finish(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> eventParams = null)
        {
            return new Dictionary<string, string> { { "Finish", "FirebaseAnalyticsDroid" } };
        }

        public IDictionary<string, string> Error(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> eventParams = null, System.Exception ex = null)
        {
            return new Dictionary<string, string> { { "Error", "FirebaseAnalyticsDroid" } };
        }
    }
}
