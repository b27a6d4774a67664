/*
 * Exposes the shared designer Resource type under this namespace through an empty subclass.
 */
namespace autobind__androidx.lifecycle_lifecycle_livedata_core_ktx
{
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
	{
	}
}
