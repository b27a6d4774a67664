/*
 * Registers and deregisters the signed-in user's device for push notifications and exposes the
 * related settings and permission state. Each request gets a service from the factory using
 * AppInstanceService's device and instance ids, runs the chosen call, and records success on
 * AppInstanceService, whose flags TryRegister reads to skip repeat requests. Failures are pushed
 * to ErrorStream and reported as false instead of erroring the returned observable.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using Jalvenex.Shared.Contracts;
using Jalvenex.Shared.Models.Common;
using Jalvenex.Shared.Services;
using Jalvenex.Shared.User.Session;
using PlatformSDK.Core.Utils;

namespace Jalvenex.Shared.Notifications
{
    public class NotificationFacadeImp : NotificationFacade
    {
        private readonly SettingsStore settingsStore;
        private readonly AppInstanceService appInstanceService;
        private readonly NotificationRegistrationServiceFactory registrationFactory;
        private readonly Subject<Exception> errorStream;
        private readonly UnitTestingShim shim;
        private readonly UserSession userSession;

        public NotificationFacadeImp(SettingsStore settingsStore, AppInstanceService appInstanceService, NotificationRegistrationServiceFactory registrationFactory, UserSession userSession)
        {
            this.userSession = userSession;
            this.settingsStore = settingsStore;
            this.appInstanceService = appInstanceService;
            this.registrationFactory = registrationFactory;

            shim = new UnitTestingShim();
            errorStream = new Subject<Exception>();
        }

        public bool InAppNotificationEnabled
        {
            get => settingsStore.AreNotificationsEnabled();
            set => settingsStore.SetNotificationsEnabled(value);
        }

        public IObservable<Exception> ErrorStream => errorStream;

        public string EnableNotificationsHelpString => appInstanceService.EnableNotificationsHelpString;

        public IObservable<bool> NotificationsPermissionGranted()
        {
            return appInstanceService.NotificationsPermissionGranted();
        }

        /// <summary>
        /// Clears the registered flag first so TryRegister cannot short-circuit on the old instance
        /// id; the subscription is fire-and-forget, so failures surface only through ErrorStream.
        /// </summary>
        public void OnInstanceIdUpdated()
        {
            appInstanceService.FBInstanceIdRegistered = false;

            TryRegister()
                .SubscribeOn(shim.SubscribeScheduler)
                .ObserveOn(shim.ObserveScheduler)
                .Subscribe();
        }

        /// <summary>
        /// Reports true without a request when the instance id is flagged registered for the
        /// signed-in user; otherwise registers them.
        /// </summary>
        public IObservable<bool> TryRegister()
        {
            var userId = (int)userSession.UserId;
            if (appInstanceService.FBInstanceIdRegistered && appInstanceService.UserIdRegistered == userId)
            {
                return Observable.Return(true);
            }

            return TryMakeRequest(service => service.Register(), userId);
        }

        /// <summary>
        /// Passes 0 as the user id; OnComplete ignores it on the deregister path and only clears
        /// the registered flag.
        /// </summary>
        public IObservable<bool> TryDeregister()
        {
            return TryMakeRequest(
                service => service.Deregister(),
                0
            );
        }

        /// <summary>
        /// CallerMemberName fills callerMethod with the public method's name, "TryRegister" or
        /// "TryDeregister", which OnComplete compares to pick its branch; renaming TryRegister or
        /// calling this from another method changes which state is written. Catch turns any
        /// exception from the factory, the delegate or the request into false.
        /// </summary>
        private IObservable<bool> TryMakeRequest(
            Func<NotificationRegistrationService, IObservable<NotificationRegistrationRequestResponseBody>> requestDelegate,
            int userId,
            [CallerMemberName] string callerMethod = ""
        )
        {
            return registrationFactory
                .GetRegistrationService(appInstanceService.DeviceId, appInstanceService.FBInstanceId)
                .Select(requestDelegate)
                .SelectMany(request => request)
                .Select(response => OnComplete(callerMethod, userId, response))
                .Catch<bool, Exception>(ex => OnError(callerMethod, ex));
        }


        /// <summary>
        /// The response content is not read. Example: a successful TryRegister for user 42 sets the
        /// flag and UserIdRegistered to 42, so a later TryRegister for 42 returns true without a
        /// request, while one for 43 sends a new request.
        /// </summary>
        private bool OnComplete(string methodName, int userId, NotificationRegistrationRequestResponseBody response)
        {
            if (methodName == nameof(TryRegister))
            {
                appInstanceService.FBInstanceIdRegistered = true;
                appInstanceService.UserIdRegistered = userId;
            }
            else
            {
                appInstanceService.FBInstanceIdRegistered = false;
            }
            
            return true;
        }

        private IObservable<bool> OnError(string methodName, Exception ex)
        {
            errorStream.OnNext(ex);
            
            return Observable.Return(false);
        }
        
    }
}
