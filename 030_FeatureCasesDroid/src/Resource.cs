/*
 * Exposes the generated Android resource designer class in this feature's namespace.
 */
namespace Feature.Cases.Droid
{
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
        public Resource()
        {
        }
    }
}
