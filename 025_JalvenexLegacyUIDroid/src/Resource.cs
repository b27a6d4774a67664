/*
 * Exposes the generated Android resource designer ids under this app's namespace by inheriting
 * them.
 */
using _Microsoft.Android.Resource.Designer;

namespace Jalvenex.LegacyUI.Droid
{
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
    }
}
