/*
 * Turns a Case plus already-resolved status and priority labels into the display fields of a case
 * list row.
 */
using Feature.Cases.Integration;
using Feature.Cases.List.Serializable;
using PlatformSDK.Core.Extensions;
using System;
using System.Collections.Generic;

namespace Feature.Cases.List.ViewModels
{
    public class CaseSummaryViewModelImp : CaseSummaryViewModel
    {
        public CaseSummaryViewModelImp() { }

        public CaseSummaryViewModelImp(Case caseSummary, string status, string priority)
        {
            Title = caseSummary.FormatTitle;
            // A null description stays null; otherwise its rich text is reduced to plain text.
            Summary = caseSummary.Description?.FromRichTextToPlainText();
            Status = status;
            Priority = priority;
            // Created is converted to local time, its clock value is turned into a relative string
            // by the integrator, and the result is lowercased when not null.
            CreatedDate = CasesIntegrator.Instance.ToRelativeString(caseSummary.Created.ToLocalTime().DateTime)?.ToLower();
            CaseId = caseSummary.Id;
        }

        public string Title { get; private set; }
        public string Summary { get; private set; }
        public string Status { get; private set; }
        public string Priority { get; private set; }
        public string CreatedDate { get; private set; }
        public long CaseId { get; private set; }
        /// <summary>
        /// These getter-only properties are never assigned, so they always keep their default
        /// values.
        /// </summary>
        public string CreationReason { get; }
        public string DueDate { get; }
        public bool IsHighlightDueDate { get; }
        public string CaseNumber { get; }
        public long HierarchyId { get; }
    }
}
