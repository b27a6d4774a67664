/*
 * Extends the basic event-sending contract with Start, Finish and Error calls. Each takes a source
 * namespace, class and function plus optional parameters, and returns a string dictionary. Error
 * also takes an optional exception.
 */
using System.Collections.Generic;

namespace PlatformSDK.Core.Analytics
{
    public interface Analytics : BaseAnalytics
    {
        IDictionary<string, string> Start(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> eventParams = null);

        IDictionary<string, string> Finish(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> eventParams = null);

        IDictionary<string, string> Error(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> eventParams = null, System.Exception exception = null);
    }
}
