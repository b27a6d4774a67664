/*
 * Declares a public Resource subclass in this namespace that adds nothing to its base type.
 */
using _Microsoft.Android.Resource.Designer;

namespace autobind__androidx.compose.animation_animation_core
{
    public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
    {
        public Resource()
        {
        }
    }
}
