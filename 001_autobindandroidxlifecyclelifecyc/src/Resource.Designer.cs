#pragma warning disable 1591

namespace autobind__androidx.lifecycle_lifecycle_viewmodel_compose {

    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
    }
}
#pragma warning restore 1591
