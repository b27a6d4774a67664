using System;

using Jalvenex.Shared.Models.Common;

namespace Jalvenex.Shared.Notifications
{
    /// <summary>
    /// Exposes methods to register and de-register for notifications. This service can be called from a
    /// <c>NotificationFacade</c>
    /// </summary>
    public interface NotificationRegistrationService
    {
        /// <summary>
        /// Returns the server's registration response body.
        /// </summary>
        IObservable<NotificationRegistrationRequestResponseBody> Register();

        IObservable<NotificationRegistrationRequestResponseBody> Deregister();
    }
}
