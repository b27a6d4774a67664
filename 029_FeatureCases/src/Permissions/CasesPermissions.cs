/*
 * Permissions for the case feature, serialized by the string set in EnumMember rather than by the
 * member name.
 */
using System.Runtime.Serialization;
namespace Feature.Cases.Permissions
{
    [DataContract]
    public enum CasesPermissions
    {
        /// <summary>
        /// Unspecified is 0, the default value, and appears on the wire as "None".
        /// </summary>
        [EnumMember(Value = "None")]
        Unspecified,
        [EnumMember(Value = "ViewAllCases")]
        ViewAllCases,
        [EnumMember(Value = "ViewTeamCases")]
        ViewTeamCases,
        [EnumMember(Value = "ViewCases")]
        ViewCases,
        [EnumMember(Value = "CreateCases")]
        CreateCases,
        [EnumMember(Value = "ExportCases")]
        ExportCases,
        [EnumMember(Value = "ExportTeamCases")]
        ExportTeamCases,
        [EnumMember(Value = "EditCases")]
        EditCases,
        [EnumMember(Value = "EditCaseAssignment")]
        EditCaseAssignment,
        /// <summary>
        /// The wire names include "Case" but the member names do not: ViewCustomerEmail maps to
        /// "ViewCustomerCaseEmail" and EditCustomerEmail to "EditCustomerCaseEmail".
        /// </summary>
        [EnumMember(Value = "ViewCustomerCaseEmail")]
        ViewCustomerEmail,
        [EnumMember(Value = "EditCustomerCaseEmail")]
        EditCustomerEmail
    }
}
