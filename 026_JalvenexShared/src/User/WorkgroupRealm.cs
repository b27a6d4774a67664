using System.Collections.Generic;
using Realms;

namespace Jalvenex.Shared.User
{
    /// <summary>
    /// A workgroup of the stored user, with the permissions the user has in it.
    /// </summary>
    public class WorkgroupRealm : RealmObject
    {
        [PrimaryKey]
        public long Id { get; set; }
        public string Name { get; set; }
        public IList<Permission> Permissions { get; } = new List<Permission>();
    }
}
