/*
 * Data types for case details: a DTO that Newtonsoft.Json fills through explicit camelCase keys,
 * and an enum of the kinds of case events. If a key is missing, its field keeps the default value:
 * 0 for numbers, null for strings and lists, and DateTime.MinValue for dates. That means a 0 ID or
 * a null name can mean either that the key was absent or that the server sent that value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Feature.Cases.Details.Serializable
{
    public class CaseDetailsDto
    {
        [JsonProperty("caseId")]
        public long CaseId;
        [JsonProperty("title")]
        public string Title;
        [JsonProperty("description")]
        public string Description;
        [JsonProperty("assigneeId")]
        public long AssigneeId;
        [JsonProperty("assigneeUsername")]
        public string AssigneeUsername;
        [JsonProperty("assigneeEmail")]
        public string AssigneeEmail;
        [JsonProperty("assigneeDisplayName")]
        public string AssigneeDisplayName;
        [JsonProperty("contactId")]
        public long ContactId;
        [JsonProperty("contactEmail")]
        public string ContactEmail;
        [JsonProperty("contactMode")]
        public long ContactMode;
        [JsonProperty("contactSourceId")]
        public string ContactSourceId;
        [JsonProperty("contactFirstName")]
        public string ContactFirstName;
        [JsonProperty("contactLastName")]
        public string ContactLastName;
        [JsonProperty("contactBusinessName")]
        public string ContactBusinessName;
        [JsonProperty("contactPhone")]
        public string ContactPhone;
        /// <summary>
        /// Null when the key is missing, so iterating it without a null check throws.
        /// </summary>
        [JsonProperty("customPropertyValues")]
        public List<CustomPropertyValue> CustomPropertyValues;
        /// <summary>
        /// Also null when absent; an empty JSON array gives an empty list instead.
        /// </summary>
        [JsonProperty("duplicateCaseIds")]
        public List<long> DuplicateCaseIds;
        /// <summary>
        /// Priority, status, type and creation reason are raw ints, so values the client does not
        /// know still deserialize without error.
        /// </summary>
        [JsonProperty("priority")]
        public int Priority;
        [JsonProperty("partner")]
        public int Partner;
        [JsonProperty("type")]
        public int Type;
        [JsonProperty("caseNumber")]
        public string CaseNumber;
        [JsonProperty("publicListDescription")]
        public string PublicListDescription;
        [JsonProperty("status")]
        public int Status;
        [JsonProperty("createdUserId")]
        public long CreatedUserId;
        /// <summary>
        /// A plain DateTime keeps no offset; its Kind comes from how the JSON text is parsed.
        /// </summary>
        [JsonProperty("createdDate")]
        public DateTime CreatedDate;
        [JsonProperty("createdSource")]
        public long CreatedSource;
        [JsonProperty("lastModifiedUserId")]
        public long LastModifiedUserId;
        [JsonProperty("lastModifiedDate")]
        public DateTime LastModifiedDate;
        [JsonProperty("creationReason")]
        public int CreationReason;
        [JsonProperty("businessId")]
        public long BusinessId;
        [JsonProperty("assignedGroupId")]
        public long AssignedGroupId;
    }
    /// <summary>
    /// Numbered from Open = 1 upward without gaps, up to ChangeRecordId = 16, so 0, the default
    /// value, has no name. Feature.Cases.Events.Serializable.CaseEventType has the same members and
    /// values but is a different type, so converting between the two requires a cast.
    /// </summary>
    public enum CaseEventType
    {
        Open = 1,
        Closed,
        Assign,
        ChangePriority,
        Comment,
        EmailSent,
        CaseDetailsChanged,
        ContactFieldChanged,
        CustomPropertyChanged,
        OnHold,
        Resume,
        ChangeTitle,
        ChangeDescription,
        EscalatedTo,
        ChangeProjectId,
        ChangeRecordId
    }
}
