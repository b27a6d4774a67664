/*
 * Contract for checking permissions, requiring either all of the given permissions or at least
 * one.
 */
using System.Threading.Tasks;
namespace Feature.Cases.Permissions
{
    public interface CasesPermissionsProvider
    {
        Task<bool> HasAllPermissions(params CasesPermissions[] permissions);
        Task<bool> HasAnyPermission(params CasesPermissions[] permissions);
    }
}
