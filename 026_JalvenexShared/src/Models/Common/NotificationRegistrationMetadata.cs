/*
 * Flattens an app id, user, client and device into string fields for the nested metadata of a
 * registration request, serialized with the shared JSON settings.
 */
using Jalvenex.Shared.Constants;
using Newtonsoft.Json;

namespace Jalvenex.Shared.Models.Common
{
    [JsonObject]
    public class NotificationRegistrationMetadata
    {
        public string UserId { get; set; }
        public string AppId { get; set; }
        public string ClientId { get; set; }
        public string AppInstanceId { get; set; }
        public string DeviceToken { get; set; }
        public string OS { get; set; }

        public NotificationRegistrationMetadata(string appId, long userId, long clientId, Device device)
        {
            this.AppId = appId;
            this.UserId = userId.ToString();
            this.ClientId = clientId.ToString();
            // With a null device the instance id, token and OS stay null; an unsupported OS throws
            // from GetOperatingSystem and aborts construction. User 42 and client 7 become "42"
            // and "7".
            if (device != null)
            {
                AppInstanceId = device.DeviceId;
                DeviceToken = device.DeviceToken;
                OS = device.GetOperatingSystem();
            }
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, DebugPresetRemotes.Json.SerializerSettings);
        }
    }
}
