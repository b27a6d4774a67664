/*
 * Declares an empty Resource class that only inherits the designer Resource members.
 */
namespace autobind__androidx.navigation_navigation_common
{
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
    {
    }
}
