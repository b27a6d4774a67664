/*
 * Declares an empty Resource subclass of the designer base, silencing missing-doc warnings.
 */
#pragma warning disable 1591

namespace autobind__androidx.compose.animation_animation_android {
    public class Resource : global::_Microsoft.Android.Resource.Designer.Resource {
        
        public Resource() {
        }
    }
}
#pragma warning restore 1591
