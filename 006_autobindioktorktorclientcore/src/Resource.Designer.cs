#pragma warning disable 1591

namespace autobind__io.ktor_ktor_client_core {
	
	
	// Aliases for _Microsoft.Android.Resource.Designer.Resource to autobind__io.ktor_ktor_client_core.Resource
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource {
	}
}
#pragma warning restore 1591
