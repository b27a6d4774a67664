/*
 * Subclasses the Android designer resource class in this namespace, adding nothing.
 */
namespace autobind__io.ktor_ktor_io
{
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
        public Resource()
        {
        }
    }
}
