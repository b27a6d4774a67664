/*
 * Three SendEvent overloads send an event id alone, with one named parameter value, or with a
 * parameter dictionary.
 */
using System.Collections.Generic;

namespace PlatformSDK.Core.Analytics
{
    public interface BaseAnalytics
    {
        void SendEvent(string eventId);

        void SendEvent(string eventId, string paramName, string value);

        void SendEvent(string eventId, IDictionary<string, string> parameters);
    }
}
