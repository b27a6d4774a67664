/*
 * Lists user permissions as bit flags, so a set of them is one value: ViewCases | EditCases is 5,
 * and 0 is Unspecified.
 */
using System;

namespace Jalvenex.Shared.User
{
    [Flags]
    public enum ApplicationPermission
    {
        Unspecified              = 0,
        ViewCases                = 1 << 0,
        CreateCases              = 1 << 1,
        EditCases                = 1 << 2,
        MobileCommentStream      = 1 << 3,
        ViewCustomerCaseEmail    = 1 << 4,
        EditCaseAssignment       = 1 << 5,
    }
}
