/*
 * Makes the base designer Resource class reachable under this namespace.
 */
namespace autobind__com.google.android.gms_play_services_base {
    /// <summary>
    /// Declares no members, so everything comes from the base class.
    /// </summary>
    public class Resource : global::_Microsoft.Android.Resource.Designer.Resource {
    }
}
