/*
 * Holds a settable copy of a case summary: the copying constructor reads each value of another
 * summary into properties declared with new, which hide the base class's members. Because they
 * hide rather than override, code that holds the object as a CaseSummaryViewModel reads the base
 * properties, not these copied ones. Only a reference typed as this class sees the settable
 * values.
 */
using Feature.Cases.List.ViewModels;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Droid.ActivityArgs;

namespace Feature.Cases.Droid.Details;

public class CaseSummaryViewModelMutable : CaseSummaryViewModel, IMutableModel
{
	public CaseSummaryViewModelMutable() { }

	public CaseSummaryViewModelMutable(CaseSummaryViewModel caseSummary)
	{
		Title = caseSummary.Title;
		CaseId = caseSummary.CaseId;
		CaseNumber = caseSummary.CaseNumber;
		CreationReason = caseSummary.CreationReason;
		Summary = caseSummary.Summary;
		Priority = caseSummary.Priority;
		DueDate = caseSummary.DueDate;
		CreatedDate = caseSummary.CreatedDate;
		IsHighlightDueDate = caseSummary.IsHighlightDueDate;
		Status = caseSummary.Status;
		CaseId = caseSummary.CaseId;
		HierarchyId = caseSummary.HierarchyId;
	}

	public new string Title { get; set; }

	public new string CreationReason { get; set; }

	public new string Summary { get; set; }

	public new string Priority { get; set; }

	public new string DueDate { get; set; }

	public new string CreatedDate { get; set; }

	public new bool IsHighlightDueDate { get; set; }

	public new long CaseId { get; set; }

	public new long HierarchyId { get; set; }

	public new string CaseNumber { get; set; }

	public new string Status { get; set; }
}
