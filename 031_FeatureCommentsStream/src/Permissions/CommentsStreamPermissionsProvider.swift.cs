/*
 * Defines comment stream permission values and an async contract that checks whether all, or any,
 * of the given permissions are held.
 */
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Reactive.Threading.Tasks;

namespace Feature.CommentsStream.Permissions
{
    [DataContract]
    public enum CommentsStreamPermissions
    {
        /// <summary>
        /// Data contract serialization writes this member as the EnumMember value, not its member
        /// name.
        /// </summary>
        [EnumMember(Value = "None")]
        Unspecified = 0,
        [EnumMember(Value = "ViewCommentStream")]
        View = 1
    }

    public interface CommentsStreamPermissionsProvider
    {
        Task<bool> HasAllPermissions(params CommentsStreamPermissions[] permissions);
        
        Task<bool> HasAnyPermission(params CommentsStreamPermissions[] permissions);
    }
}
