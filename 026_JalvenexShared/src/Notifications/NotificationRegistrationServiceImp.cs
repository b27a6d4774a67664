/*
 * Sends register and deregister POST requests for one user, client and device to the push
 * endpoints under the selected server root. Both calls share MakeRequest, which turns a relative
 * path into a Flurl request and pairs it with a freshly built body, so they differ only in the
 * path.
 */
using System;
using System.Net.Http;
using System.Reactive.Linq;
using Jalvenex.Shared.Constants;
using Jalvenex.Shared.Extensions;
using Jalvenex.Shared.Models.Common;
using Jalvenex.Shared.Network;
using Flurl.Http;
using PlatformSDK.Core.Network;

namespace Jalvenex.Shared.Notifications
{
    public class NotificationRegistrationServiceImp : NotificationRegistrationService
    {
        const string appId = "YOUR_APP_ID";
        /// <summary>
        /// Relative path; Request.WithPath strips any ServerRoot text from it and appends it to the
        /// selected environment's ServerRoot.
        /// </summary>
        private const string basePath = "platform-communication-service/communication/push";
        private const string registerPath = basePath + "/register";
        const string deregisterPath = basePath + "/deregister";


        private readonly long userId;
        private readonly long clientId;
        private readonly Device device;
        private readonly RestApiClient apiClient;

        public NotificationRegistrationServiceImp(long userId, long clientId, Device device, RestApiClient apiClient)
        {
            this.userId = userId;
            this.clientId = clientId;
            this.device = device;
            this.apiClient = apiClient;
        }

        /// <summary>
        /// The body holds the same fields for both endpoints, with the metadata derived from the
        /// constructor arguments.
        /// </summary>
        private IObservable<NotificationRegistrationRequestResponseBody> requestBody()
        {
            return Observable.Return(new NotificationRegistrationRequestResponseBody(userId, appId, clientId, device));
        }

        /// <summary>
        /// The body is built inside SelectMany, so each subscription gets a new instance.
        /// </summary>
        protected IObservable<(IFlurlRequest, object)> MakeRequest(string path)
        {
            return Observable.Return(path)
                .Select(Request.WithPath)
                .ToFlurlRequest()
                .SelectMany(request => requestBody()
                        .Select(body => (request, (object) body))
                );
        }

        public IObservable<NotificationRegistrationRequestResponseBody> Register()
        {
            return MakeRequest(registerPath)
                .SelectMany(tuple => apiClient.Execute<NotificationRegistrationRequestResponseBody>(tuple.Item1, tuple.Item2, HttpMethod.Post))
                .Select(result => result);
        }

        /// <summary>
        /// Posts the same body as Register; only the endpoint differs.
        /// </summary>
        public IObservable<NotificationRegistrationRequestResponseBody> Deregister()
        {
            return MakeRequest(deregisterPath)
                .SelectMany(tuple => apiClient.Execute<NotificationRegistrationRequestResponseBody>(tuple.Item1, tuple.Item2, HttpMethod.Post));
        }
    }
}
