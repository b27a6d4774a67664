/*
 * Holds the user profile embedded in a case comment, mapped from camelCase JSON fields.
 */
using System;
using Newtonsoft.Json;
using PlatformSDK.Core.Serialization;

namespace Feature.Cases.Comments.Serializable
{
    public class User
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
        /// Status is numeric; the code here gives no meaning to its values.
        /// </summary>
        [JsonProperty("status")]
        public long Status { get; set; }

        /// <summary>
        /// UtcOffset is read as a whole number; its unit isn't defined here.
        /// </summary>
        [JsonProperty("utcOffset")]
        public long UtcOffset { get; set; }

        /// <summary>
        /// Parsed from its JSON string into a Guid.
        /// </summary>
        [JsonProperty("guid")]
        public Guid Guid { get; set; }

        [JsonProperty("lastSelection")]
        public long LastSelection { get; set; }

        [JsonProperty("dateCreated")]
        public DateTimeOffset DateCreated { get; set; }

        [JsonProperty("currentGroupId")]
        public long CurrentGroupId { get; set; }

        /// <summary>
        /// Uses a custom converter for this field instead of the default DateTimeOffset parsing.
        /// </summary>
        [JsonProperty("passwordExpiryDate")]
        [JsonConverter(typeof(MinDateTimeOffsetConverter))]
        public DateTimeOffset PasswordExpiryDate { get; set; }
    }
}
