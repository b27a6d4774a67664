using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Workgroup.Domain;

/// <summary>
/// Keeps the signed-in user with the workgroups that user can pick from.
/// </summary>
[Register("com/syravex/jalvenex_shared/workgroup/domain/WorkgroupListManager", "", "")]
public interface IWorkgroupListManager : Android.Runtime.IJavaObject, System.IDisposable, IJavaPeerable
{
    User? CachedUser {
        [Register("getCachedUser", "()Lcom/syravex/jalvenex_shared/workgroup/domain/User;", "")] get;
        [Register("setCachedUser", "(Lcom/syravex/jalvenex_shared/workgroup/domain/User;)V", "")] set;
    }
}
