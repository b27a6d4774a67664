#pragma warning disable 1591

namespace autobind__androidx.compose.material3_material3 {
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
	{
		
		public Resource() : 
				base()
		{
		}
	}
}
#pragma warning restore 1591
