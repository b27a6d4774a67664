#pragma warning disable 1591

namespace autobind__androidx.compose.ui_ui_text_google_fonts {
	
	
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource {
	}
}
#pragma warning restore 1591
