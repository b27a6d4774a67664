/*
 * Lists the navigation bar entries: cases and comment stream.
 */
namespace Jalvenex.Shared.Contracts
{
    public enum NavigationBarItem
    {
        Cases,
        CommentStream,
    }
}
