/*
 * Answers permission questions for the current user in the workgroup held by the session.
 * Permissions and HasPermission combine the workgroup's permission entries into one flags value
 * and throw NoDataException when the user, workgroup or permissions can't be found. The generic
 * HasAllPermissions and HasAnyPermission, which serve the Cases and CommentsStream feature
 * interfaces, compare permission names as strings, and a missing workgroup there gives an empty
 * list rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jalvenex.Shared.User.Session;
using Jalvenex.Shared.Utils;
using Feature.Cases.Permissions;
using Feature.CommentsStream.Permissions;
using PlatformSDK.Core.Extensions;
namespace Jalvenex.Shared.User.Permissions;

public class PermissionsDataSourceImp : PermissionsDataSource, CasesPermissionsProvider, CommentsStreamPermissionsProvider
{
    private const string CantFindPermissionMessage = "Can't find permissions for current user.";
    private const string CantFindWorkgroupMessage = "User is not a member of the selected workgroup.";


    private readonly UserServiceJalvenex userService;
    private readonly UserSession userSession;

    public PermissionsDataSourceImp(UserServiceJalvenex userService, UserSession userSession)
    {
        this.userService = userService;
        this.userSession = userSession;
    }


    public async Task<ApplicationPermission> Permissions()
    {
        var user = await userService.CurrentUserAsync(false);
        var workgroupId = userSession.WorkgroupId;

        return GetApplicationPermissions(user, workgroupId);
    }

    public async Task<bool> HasPermission(ApplicationPermission necessaryPermissions)
    {
        var user = await userService.CurrentUserAsync(false);
        var workgroupId = userSession.WorkgroupId;

        // True only when every requested bit is set, e.g. if the workgroup grants A and the
        // request is A|B, the masked value is A, which is not A|B, so the result is false.
        return (GetApplicationPermissions(user, workgroupId) & necessaryPermissions) == necessaryPermissions;
    }

    /// <summary>
    /// A null user, null or empty Workgroups, or a workgroup with no permissions all fall through
    /// to the final throw.
    /// </summary>
    private static ApplicationPermission GetApplicationPermissions(User user, long workgroupId)
    {
        if (user != null && user.Workgroups is not null && user.Workgroups.Count > 0)
        {
            var workgroup = user.Workgroups.FirstOrDefault(t => t.Id == workgroupId);
            if (workgroup is null)
            {
                // A user who has workgroups but not the session's one gets a different message
                // than a user with no permissions at all.
                throw new NoDataException(CantFindWorkgroupMessage);
            }

            if (workgroup.Permissions is not null && workgroup.Permissions.Count > 0)
            {
                var result = ApplicationPermission.Unspecified;
                foreach (var userPermission in workgroup.Permissions)
                {
                    // Permission flags are ORed together, so duplicate entries across the list
                    // make no difference.
                    result = userPermission.ApplicationPermission | result;
                }

                return result;
            }
        }

        throw new NoDataException(CantFindPermissionMessage);
    }

    #region Implementation of CommentsStreamPermissionsProvider, CasesPermissionsProvider

    public Task<bool> HasAllPermissions(params CommentsStreamPermissions[] permissions)
        => HasAllPermissions<CommentsStreamPermissions>(permissions);

    public Task<bool> HasAnyPermission(params CommentsStreamPermissions[] permissions)
        => HasAnyPermission<CommentsStreamPermissions>(permissions);

    public Task<bool> HasAllPermissions(params CasesPermissions[] permissions)
        => HasAllPermissions<CasesPermissions>(permissions);

    public Task<bool> HasAnyPermission(params CasesPermissions[] permissions)
        => HasAnyPermission<CasesPermissions>(permissions);

    /// <summary>
    /// An empty permissions array makes All return true, whatever the workgroup grants.
    /// </summary>
    public Task<bool> HasAllPermissions<T>(params T[] permissions) where T : struct
    {
        // Each enum value is turned into a string with ToValueString and must equal a
        // PermissionName exactly.
        return GetWorkgroupPermissions(wgPermissions => permissions.All(perm =>
            wgPermissions.Any(item => item.PermissionName == perm.ToValueString())));
    }

    /// <summary>
    /// An empty permissions array or an empty workgroup list makes this return false.
    /// </summary>
    public Task<bool> HasAnyPermission<T>(params T[] permissions) where T : struct
    {
        return GetWorkgroupPermissions(wgPermissions => permissions.Any(perm =>
            wgPermissions.Any(item => item.PermissionName == perm.ToValueString())));
    }

    private async Task<bool> GetWorkgroupPermissions(Func<IList<Permission>, bool> predicate)
    {
        var user = await userService.CurrentUserAsync(false);
        var workgroupId = userSession.WorkgroupId;
        // The workgroup is matched by the session's WorkgroupId; if it has no match or no
        // permissions, the predicate gets an empty list.
        var wgPermissions = (user.Workgroups?.FirstOrDefault(wg => wg.Id == workgroupId)?.Permissions) ??
                            new List<Permission>();
        return predicate(wgPermissions);
    }

    #endregion
}
