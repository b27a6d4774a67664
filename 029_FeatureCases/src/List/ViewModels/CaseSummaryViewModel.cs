/*
 * Display-ready summary of a case for list rows; every field except the IDs is text that has
 * already been formatted.
 */
using System.Collections.Generic;
namespace Feature.Cases.List.ViewModels
{
    public interface CaseSummaryViewModel
    {
        string Title { get; }
        string CreationReason { get; }
        string Summary { get; }
        string Priority { get; }
        string DueDate { get; }
        string CreatedDate { get; }
        string Status { get; }
        /// <summary>
        /// Tells the view whether to give DueDate special styling.
        /// </summary>
        bool IsHighlightDueDate { get; }
        string CaseNumber { get; }
        long CaseId { get; }
        long HierarchyId { get; }
    }
}
