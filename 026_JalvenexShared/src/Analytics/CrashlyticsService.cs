/*
 * Declares crash reporting: attaching custom key-value pairs and reporting caught exceptions.
 */
using System;

namespace Jalvenex.Shared.Analytics
{
    public interface CrashlyticsService
    {
        void SetCustomValue(string key, string value);

        void ReportError(Exception exception);
    }
}
