/*
 * Subclasses the shared designer Resource type, adding only a parameterless constructor.
 */
using _Microsoft.Android.Resource.Designer;

namespace autobind__androidx.compose.ui_ui_graphics {
    public class Resource: global::_Microsoft.Android.Resource.Designer.Resource {
        public Resource():base()
        {
        
        }
    }
}
