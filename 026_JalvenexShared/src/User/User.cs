using System.Collections.Generic;
using Realms;

namespace Jalvenex.Shared.User
{
    /// <summary>
    /// The signed-in user as the server returns it (api/users/current), kept in Realm once loaded.
    /// </summary>
    public class User : RealmObject
    {
        [PrimaryKey]
        public long Id { get; set; }
        public string DisplayName { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// The workgroups (clients) the user belongs to, each with the user's permissions there.
        /// </summary>
        public IList<WorkgroupRealm> Workgroups { get; } = new List<WorkgroupRealm>();
    }
}
