/*
 * Holds a case as read from the server's JSON: creator and owner users, contact fields, custom
 * property values and the configuration that applies to the case. IsEditable feeds GetUpdateType,
 * which turns any requested update into None when the case cannot be edited.
 */
using Feature.Cases.Common.Serializable;
using Feature.Cases.User.Serializable;
using Newtonsoft.Json;
using PlatformSDK.Core.Serialization;
using System;
using System.Collections.Generic;

namespace Feature.Cases.Details.Serializable
{
    public class CaseDetailsDto
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// When false, GetUpdateType returns CaseUpdateType.None whatever update is asked for.
        /// </summary>
        [JsonProperty("isEditable")]
        public bool IsEditable { get; set; }

        [JsonProperty("groupId")]
        public long GroupId { get; set; }

        [JsonProperty("creatorId")]
        public long CreatorId { get; set; }

        [JsonProperty("creator")]
        public UserDto Creator { get; set; }

        /// <summary>
        /// Nullable, so a case without an owner can be read. Owner carries the full user when one
        /// is present.
        /// </summary>
        [JsonProperty("ownerId")]
        public long? OwnerId { get; set; }

        [JsonProperty("owner")]
        public UserDto Owner { get; set; }

        [JsonProperty("source")]
        public long Source { get; set; }

        [JsonProperty("status")]
        public long Status { get; set; }

        [JsonProperty("priority")]
        public long Priority { get; set; }

        [JsonProperty("projectid")]
        public long ProjectId { get; set; }

        [JsonProperty("recordid")]
        public long RecordId { get; set; }

        [JsonProperty("created")]
        public DateTimeOffset Created { get; set; }

        [JsonProperty("closed")]
        public DateTimeOffset Closed { get; set; }

        [JsonProperty("modified")]
        public DateTimeOffset Modified { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("company")]
        public string Company { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// The three elapsed values are read and written through MinDateTimeOffsetConverter instead
        /// of the default DateTimeOffset handling.
        /// </summary>
        [JsonProperty("elapsedOpenTime")]
        [JsonConverter(typeof(MinDateTimeOffsetConverter))]
        public DateTimeOffset ElapsedOpenTime { get; set; }

        [JsonProperty("elapsedHoldTime")]
        [JsonConverter(typeof(MinDateTimeOffsetConverter))]
        public DateTimeOffset ElapsedHoldTime { get; set; }

        [JsonProperty("elapsedUpdatedTime")]
        [JsonConverter(typeof(MinDateTimeOffsetConverter))]
        public DateTimeOffset ElapsedUpdatedTime { get; set; }

        /// <summary>
        /// Ids of other cases marked as duplicates. The list is null when the JSON omits it.
        /// </summary>
        [JsonProperty("duplicateCaseIds")]
        public List<long> DuplicateCaseIds { get; set; }

        [JsonProperty("viewed")]
        public bool Viewed { get; set; }

        [JsonProperty("orgId")]
        public long? OrgId { get; set; }

        /// <summary>
        /// Current values of the case's custom properties, one CasePropertyDto per property.
        /// </summary>
        [JsonProperty("caseProperties")]
        public List<CasePropertyDto> CaseProperties { get; set; }

        /// <summary>
        /// The priorities, statuses and custom property definitions that apply to this case.
        /// </summary>
        [JsonProperty("configuration")]
        public ConfigurationDto Configuration { get; set; }
    }
}
