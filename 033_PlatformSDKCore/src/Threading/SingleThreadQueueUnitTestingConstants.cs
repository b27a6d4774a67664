/*
 * Static holder of two string key constants, ObserveRequestsSchedulerKey and
 * ProcessQueueSchedulerKey, each set to its own name.
 */
using System.Collections.Concurrent;

namespace PlatformSDK.Core.Threading
{
    public static class SingleThreadQueueUnitTestingConstants
    {
        public const string ObserveRequestsSchedulerKey = "ObserveRequestsSchedulerKey";

        public const string ProcessQueueSchedulerKey = "ProcessQueueSchedulerKey";
    }
}
