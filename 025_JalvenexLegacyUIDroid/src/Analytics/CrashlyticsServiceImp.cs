/*
 * Forwards custom key/value pairs and .NET exceptions to the shared Firebase Crashlytics instance,
 * converting each exception to a Java Throwable before it is recorded.
 */
using System;
using Jalvenex.Shared.Analytics;

namespace Jalvenex.LegacyUI.Droid.Analytics
{
    public class CrashlyticsServiceImp : CrashlyticsService
    {
        public void SetCustomValue(string key, string value)
        {
            global::Firebase.Crashlytics.FirebaseCrashlytics.Instance.SetCustomKey(key, value);
        }

        public void ReportError(Exception exception)
        {
            global::Firebase.Crashlytics.FirebaseCrashlytics.Instance.RecordException(Java.Lang.Throwable.FromException(exception));
        }
    }
}
