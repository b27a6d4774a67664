/*
 * Declares the single entry point for notifications. It offers bool observables for checking
 * permission, registering and deregistering, plus an error stream and a hook for a changed
 * instance id. It also exposes a help string and an in-app toggle.
 */
using System;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;

using Jalvenex.Shared.Analytics;
using Jalvenex.Shared.Auth;
using Jalvenex.Shared.Client;
using Jalvenex.Shared.Models.Common;
using Jalvenex.Shared.Services;
using Jalvenex.Shared.User.Session;

using PlatformSDK.Core;
using PlatformSDK.Core.Extensions;

using Realms.Logging;

namespace Jalvenex.Shared.Notifications
{
    /// <summary>
    /// The facade for notification registration and notification local handling.
    /// </summary>
    public interface NotificationFacade
    {
        IObservable<bool> NotificationsPermissionGranted();
        IObservable<bool> TryRegister();
        IObservable<bool> TryDeregister();
        IObservable<Exception> ErrorStream { get; }
        void OnInstanceIdUpdated();
        string EnableNotificationsHelpString { get; }

        bool InAppNotificationEnabled { get; set; }
    }
}
