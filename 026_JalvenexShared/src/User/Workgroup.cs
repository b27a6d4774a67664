using System.Collections.Generic;
using System.Linq;

namespace Jalvenex.Shared.User
{
    /// <summary>
    /// A workgroup (client) as the client list shows it; Permissions holds the ApplicationPermission
    /// values, ApplicationPermission their combined flags.
    /// </summary>
    public class Workgroup
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public List<ApplicationPermission> Permissions { get; set; }

        public ApplicationPermission ApplicationPermission =>
            Permissions?.Aggregate(ApplicationPermission.Unspecified, (all, p) => all | p)
            ?? ApplicationPermission.Unspecified;
    }
}
