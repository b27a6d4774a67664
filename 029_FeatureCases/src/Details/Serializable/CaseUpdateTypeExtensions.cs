/*
 * Treats None and the six View values (case id, first name, last name, email, phone, business) as
 * view-only. Every other CaseUpdateType counts as editable.
 */
using Newtonsoft.Json;
using System;

namespace Feature.Cases.Details.Serializable
{
    public static class CaseUpdateTypeExtensions
    {
        public static bool IsViewOnly(this CaseUpdateType type) =>
            type == CaseUpdateType.None ||
            type == CaseUpdateType.ViewCaseId ||
            type == CaseUpdateType.ViewFirstName ||
            type == CaseUpdateType.ViewLastName ||
            type == CaseUpdateType.ViewEmail ||
            type == CaseUpdateType.ViewPhone ||
            type == CaseUpdateType.ViewBusiness;
    }
}
