#pragma warning disable 1591

namespace autobind__org.jetbrains.kotlinx_kotlinx_serialization_json
{
    public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
    {
		public Resource() 
		{
		}
    }
}

#pragma warning restore 1591
