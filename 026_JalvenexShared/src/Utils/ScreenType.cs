/*
 * Names the screen kinds: cases list, case details, or none.
 */
namespace Jalvenex.Shared.Utils
{
    public enum ScreenType
    {
        Cases,
        CaseDetails,
        None,
    }
}
