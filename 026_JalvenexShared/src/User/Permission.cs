using Realms;

namespace Jalvenex.Shared.User
{
    /// <summary>
    /// One permission of a user in a workgroup: its ApplicationPermission flag value and its name.
    /// </summary>
    public class Permission : RealmObject
    {
        public ApplicationPermission ApplicationPermission { get; set; }
        public string PermissionName { get; set; }
    }
}
