namespace autobind__io.ktor_ktor_events
{
    public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
    {
    }
}
