/*
 * Read-only status entry: display label, server value, position and case count.
 */
namespace Feature.Cases.List.ViewModels
{
    public interface CaseStatusViewModel
    {
        string DisplayName { get; }
        string ServerValue { get; }
        int Index { get; }
        int NumCases { get; }
    }
}
