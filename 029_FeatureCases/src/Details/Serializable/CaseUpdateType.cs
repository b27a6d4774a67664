/*
 * Declares two enums for case details. CaseUpdateType has no converter, so it serializes by
 * default as its number, while CasePropertyType is written as its EnumMember strings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
namespace Feature.Cases.Details.Serializable
{
    public enum CaseUpdateType
    {
        /// <summary>
        /// Numbers follow position, with None as 0, so inserting a member shifts the value of every
        /// member after it.
        /// </summary>
        None,
        ViewCaseId,
        ViewFirstName,
        ViewLastName,
        ViewPhone,
        ViewEmail,
        ViewBusiness,
        AddComment,
        Assign,
        SendEmail,
        SetPropertyChoice,
        SetCaseTitle,
        SetCaseDescription,
        SetCaseProjectId,
        SetCaseRecordId,
        SetCaseStatus,
        SetCaseContactField,
        ChangePriority,
        AddDuplicateCaseId,
        RemoveDuplicateCaseId
    }
    [JsonConverter(typeof(StringEnumConverter))]
    public enum CasePropertyType
    {
        [EnumMember(Value = "Date")]
        Date,
        [EnumMember(Value = "String")]
        String,
        /// <summary>
        /// SingleSelect is written and read as "ChooseOne", not as its own name.
        /// </summary>
        [EnumMember(Value = "ChooseOne")]
        SingleSelect
    }
}
