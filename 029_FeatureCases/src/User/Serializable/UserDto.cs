/*
 * The JSON shape of a user, bound by Newtonsoft.Json through camelCase property names.
 */
using Newtonsoft.Json;
using PlatformSDK.Core.Serialization;
using System;

namespace Feature.Cases.User.Serializable
{
    public class UserDto
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("username")]
        public string Username { get; set; }
        
        [JsonProperty("displayName")]
        public string DisplayName { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("culture")]
        public string Culture { get; set; }

        [JsonProperty("defaultSurveyCulture")]
        public string DefaultSurveyCulture { get; set; }

        /// <summary>
        /// Non-nullable numbers keep 0 when the property is missing from the JSON.
        /// </summary>
        [JsonProperty("status")]
        public long Status { get; set; }

        [JsonProperty("utcOffset")]
        public long UtcOffset { get; set; }

        /// <summary>
        /// Nullable, so a missing or null guid gives null instead of Guid.Empty.
        /// </summary>
        [JsonProperty("guid")]
        public Guid? Guid { get; set; }

        [JsonProperty("lastSelection")]
        public long LastSelection { get; set; }

        [JsonProperty("dateCreated")]
        public DateTimeOffset DateCreated { get; set; }

        [JsonProperty("currentGroupId")]
        public long CurrentGroupId { get; set; }

        /// <summary>
        /// The only property here with a custom converter; every other property uses the default
        /// conversion.
        /// </summary>
        [JsonProperty("passwordExpiryDate")]
        [JsonConverter(typeof(MinDateTimeOffsetConverter))]
        public DateTimeOffset PasswordExpiryDate { get; set; }
    }
}
