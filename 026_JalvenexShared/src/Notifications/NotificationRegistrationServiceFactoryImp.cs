/*
 * Supplies NotificationFacadeImp with a registration service bound to the current device, instance
 * id, client and user. The client id comes from AppState and the user id from UserSession at each
 * call, and together with the two passed ids they form the cache key held in four fields beside
 * the cached observable.
 */
using System;
using System.Reactive.Linq;
using PlatformSDK.Core.Network;
using Jalvenex.Shared.Models.Common;
using Jalvenex.Shared.Models.Shared;
using Jalvenex.Shared.User.Session;

namespace Jalvenex.Shared.Notifications
{
    /// <summary>
    /// Reuses one service while the device id, instance id, client id and user id are unchanged, and
    /// builds a new one when any of them differs.
    /// </summary>
    public class NotificationRegistrationServiceFactoryImp : NotificationRegistrationServiceFactory
    {
        private readonly Func<RestApiClient> apiClientFunc;
        private readonly Func<AppState> appStateFunc;
        private readonly Device.OS os;
        private readonly UserSession userSession;

        private string deviceId;
        private string fbInstanceId;
        private long clientId;
        private long userId;
        private IObservable<NotificationRegistrationService> cache;

        public NotificationRegistrationServiceFactoryImp(Func<RestApiClient> apiClientFunc, Func<AppState> appStateFunc, Device.OS os, UserSession userSession)
        {
            this.userSession = userSession;
            this.apiClientFunc = apiClientFunc;
            this.appStateFunc = appStateFunc;
            this.os = os;
        }

        public IObservable<NotificationRegistrationService> GetRegistrationService(string deviceId, string fbInstanceId)
        {
            // Example: same device and instance ids but the user switching from 42 to 43 fails the
            // check below and rebuilds the service.
            var clientId = appStateFunc().ClientId;
            var userId = userSession.UserId;
            if (cache != null && this.deviceId == deviceId && this.fbInstanceId == fbInstanceId && this.clientId == clientId && this.userId == userId)
            {
                return cache;
            }

            this.deviceId = deviceId;
            this.fbInstanceId = fbInstanceId;
            this.clientId = clientId;
            this.userId = userId;

            // The instance id becomes the Device's DeviceToken, which is how it reaches the
            // request body's DeviceToken field.
            var device = new Device(deviceId, fbInstanceId, os);

            //retain cache
            cache = Observable.Return<NotificationRegistrationService>(new NotificationRegistrationServiceImp(this.userId, this.clientId, device, apiClientFunc()));
            return cache;
        }
    }
}
