using System;

namespace Jalvenex.Shared.Notifications
{
    /// <summary>
    /// Create an appropriate <see cref="NotificationRegistrationService"/> given a device's ID and Firebase
    /// instance ID.
    /// </summary>
    public interface NotificationRegistrationServiceFactory
    {
        /// <summary>
        /// Asynchronous because the right service depends on the device id and Firebase instance
        /// id.
        /// </summary>
        IObservable<NotificationRegistrationService> GetRegistrationService(string deviceId, string fbInstanceId);
    }
}
