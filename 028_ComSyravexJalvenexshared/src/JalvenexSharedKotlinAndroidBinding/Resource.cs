/*
 * Makes the Android resource designer available under this assembly's namespace and adds no
 * members.
 */
namespace JalvenexSharedKotlinAndroidBinding
{
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
        public Resource()
        {
        }
    }
}
