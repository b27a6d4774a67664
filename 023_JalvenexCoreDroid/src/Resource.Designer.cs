#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("Jalvenex.Core.Droid.Resource", IsApplication=true)]

namespace Jalvenex.Core.Droid
{
	
	
	/// <summary>
	/// Provides definitions of the project-specific resources with the types and signatures that match the generic identifiers in the shared code, maintaining a release compatible abstraction layer between the generic and platform-specific implementations.
	/// </summary>
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
	{
		public Resource() : 
				base()
		{
		}
	}
}
#pragma warning restore 1591
