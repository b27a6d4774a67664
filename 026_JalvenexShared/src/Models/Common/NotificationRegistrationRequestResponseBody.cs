/*
 * Top-level JSON body of a push registration or deregistration request: user, app and device
 * fields, plus a nested metadata object built from the same values.
 */
using Jalvenex.Shared.Constants;
using Newtonsoft.Json;

namespace Jalvenex.Shared.Models.Common
{
    [JsonObject]
    public class NotificationRegistrationRequestResponseBody
    {
        public long UserId { get; set; }
        public string AppId { get; set; }
        public string AppInstanceId { get; set; }
        public string DeviceToken { get; set; }
        public NotificationRegistrationMetadata Metadata { get; set; }

        /// <summary>
        /// The public parameterless constructor lets Newtonsoft.Json create the type when
        /// deserializing a response.
        /// </summary>
        public NotificationRegistrationRequestResponseBody()
        {
        }

        public NotificationRegistrationRequestResponseBody(long userId, string appId, long clientId, Device device)
        {
            AppId = appId;
            UserId = userId;
            if (device != null)
            {
                AppInstanceId = device.DeviceId;
                DeviceToken = device.DeviceToken;
            }
            // The client id is kept only inside Metadata, which receives this body's AppId and
            // UserId.
            Metadata = new NotificationRegistrationMetadata(AppId, UserId, clientId, device);
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, DebugPresetRemotes.Json.SerializerSettings);
        }
    }
}
