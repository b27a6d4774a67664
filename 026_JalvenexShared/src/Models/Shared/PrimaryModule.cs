/*
 * Lists the app's primary modules and, separately, the three menu sections.
 */
using Realms;

namespace Jalvenex.Shared.Models.Shared
{
    public enum PrimaryModule
    {
        Cases,
        CommentStream,
        Legal,
        Logout,
    }

    public enum MenuSection
    {
        Primary,
        Legal,
        Logout,
    }
}
