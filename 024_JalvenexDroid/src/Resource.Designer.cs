using _Microsoft.Android.Resource.Designer;

namespace Jalvenex.Droid
{
    public partial class Resource : ResourceConstant
    {

    }
}
