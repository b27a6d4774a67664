/*
 * Exposes the generated resource ids, such as the tab layouts, in this namespace.
 */
namespace PlatformSDK.Droid.Jetpack
{
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
    }
}
