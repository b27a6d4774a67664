/*
 * Gives this binding's namespace a Resource type that adds nothing to the inherited Android
 * resource class.
 */
using Android.Runtime;

namespace autobind__com.google.firebase_firebase_appcheck_interop
{
    public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
    {
    }
}
