/*
 * Declares reading the user's permission flags and testing for one permission.
 */
using System.Threading.Tasks;

namespace Jalvenex.Shared.User.Permissions
{
    public interface PermissionsDataSource
    {
        Task<ApplicationPermission> Permissions();

        Task<bool> HasPermission(ApplicationPermission permission);
    }
}
