/*
 * Declares a public Resource subclass of the designer Resource type that adds no members of its
 * own.
 */
namespace autobind__androidx.compose.ui_ui_unit_android
{
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
        public Resource()
        {
        }
    }
}
