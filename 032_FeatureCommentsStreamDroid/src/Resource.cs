/*
 * Makes the generated Android resource ids available as Resource inside this feature's namespace.
 */
namespace Feature.CommentsStream.Droid
{
    public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
    {
    }
}
