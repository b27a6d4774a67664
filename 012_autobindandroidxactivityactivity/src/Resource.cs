/*
 * Re-exposes the inherited designer resource class under this namespace, adding no members.
 */
#region "Designer generated code"
namespace autobind__androidx.activity_activity_ktx
{
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
	{
		public Resource()
		{
		}
	}
}
#endregion
