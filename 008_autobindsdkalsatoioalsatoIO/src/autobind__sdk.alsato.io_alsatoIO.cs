/*
 * Empty subclass exposes inherited Android resource designer members under this namespace.
 */
namespace autobind__sdk.alsato.io_alsatoIO
{
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {

    }
}
