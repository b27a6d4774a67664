#if ANDROID
using System.Runtime.CompilerServices;
using Android.Runtime;

[assembly: ResourceDesignerAttribute ("autobind__io.ktor_ktor_client_okhttp_jvm.Resource", IsApplication=false)]

#pragma warning disable 1591

namespace autobind__io.ktor_ktor_client_okhttp_jvm
{
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
	{
		public Resource()
		{
		}
	}
}
#pragma warning restore 1591
#endif
