/*
 * Declares loading the current user, with an optional reload, and a workgroup's app configuration
 * by its id.
 */
using Jalvenex.Shared.Auth;

using Realms;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Jalvenex.Shared.User
{
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Realm Models")]
    public interface UserServiceJalvenex
    {
        Task<User> CurrentUserAsync(bool reload = false);
        Task<AppConfig> AppConfigAsync(long workgroupId);
    }
}
