/*
 * Declares the Pendo client: SwitchVisitor sets visitor and account identity with attributes, and
 * Track records a named event.
 */
using System.Collections.Generic;

namespace Jalvenex.Shared.Analytics
{
    public interface Pendo
    {
        void SwitchVisitor(
            string visitorId,
            string accountId,
            IDictionary<string, object> visitorData,
            IDictionary<string, object> accountData);

        void Track(string eventName, IDictionary<string, string> properties);
    }
}
