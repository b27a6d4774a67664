namespace autobind__androidx.navigation_navigation_compose {
    /// <summary>
    /// Declares no members of its own, so everything it exposes comes from its base class.
    /// </summary>
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
    }
}
