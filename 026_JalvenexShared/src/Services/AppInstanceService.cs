/*
 * Declares per-install identity and notification state: device and instance ids, registration
 * markers, a help string and an observable permission check.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;



namespace Jalvenex.Shared.Services
{
    public interface AppInstanceService
    {
        string DeviceId { get; }
        string FBInstanceId { get; }
        bool FBInstanceIdRegistered { get; set; }
        int UserIdRegistered { get; set; }

        string EnableNotificationsHelpString { get; }

        IObservable<bool> NotificationsPermissionGranted();
    }
}
