/*
 * Lists the kinds of case notification. Under data-contract serialization, each one maps to the
 * wire string in its EnumMember attribute.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Jalvenex.Shared.Cases.Notifications
{
    [DataContract]
    public enum CaseNotificationSubType
    {
        /// <summary>
        /// Renaming a member keeps the serialized text, but editing a Value string changes it.
        /// </summary>
        [EnumMember(Value = "CASE_CREATED")]
        Created,

        [EnumMember(Value = "CASE_STATUS_CHANGE")]
        StatusChanged,

        [EnumMember(Value = "CASE_REASSIGNED")]
        Reassigned,

        [EnumMember(Value = "MESSAGE_CREATED_BY_RESPONDENT")]
        MessageCreatedByRespondent,

        [EnumMember(Value = "MESSAGE_CREATED_BY_INTERNAL")]
        MessageCreatedByInternal,
    }
}
