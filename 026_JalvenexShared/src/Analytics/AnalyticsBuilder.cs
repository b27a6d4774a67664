/*
 * Declares how analytics event payloads are built. Each builder takes the calling namespace, class
 * and function plus optional extra parameters and returns a string dictionary. ConsoleAnalytics
 * sends whatever Start, Finish or Error return.
 */
using System.Collections.Generic;

namespace Jalvenex.Shared.Analytics
{
    public interface AnalyticsBuilder
    {
        IDictionary<string, string> Start(
            string sourceNamespace,
            string sourceClass,
            string sourceFunction,
            IDictionary<string, string> eventParams = null);

        IDictionary<string, string> Finish(
            string sourceNamespace,
            string sourceClass,
            string sourceFunction,
            IDictionary<string, string> eventParams = null);

        /// <summary>
        /// Only Error also takes an exception, which defaults to null.
        /// </summary>
        IDictionary<string, string> Error(
            string sourceNamespace,
            string sourceClass,
            string sourceFunction,
            IDictionary<string, string> eventParams = null,
            System.Exception exception = null);

        IDictionary<string, string> ScreenTime(
            string sourceNamespace,
            string sourceClass,
            string sourceFunction,
            IDictionary<string, string> eventParams = null);

        string ScreenName(string sourceClass);
        string ViewModel { get; }
    }
}
