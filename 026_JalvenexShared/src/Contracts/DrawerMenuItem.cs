/*
 * Lists the drawer menu entries: cases, comment stream, legal and logout.
 */
namespace Jalvenex.Shared.Contracts
{
    public enum DrawerMenuItem
    {
        Cases,
        CommentStream,
        Legal,
        Logout,
    }
}
