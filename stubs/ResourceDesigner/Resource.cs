// Stand-in for the generated resource designer assembly of a .NET for Android app
// (_Microsoft.Android.Resource.Designer): an int for every resource name the code uses, the part R
// plays on Android. The code uses the ids only by name. Each folder's Resource class derives from
// Resource (or ResourceConstant); names are added here as the folders that use them come in.
namespace _Microsoft.Android.Resource.Designer
{
    public class Resource
    {
        public class Animation { }
        public class Boolean { }
        public class Color { }
        public class Dimension { }
        public class Drawable { }
        public class Font { }
        public class Id { }
        public class Integer { }
        public class Layout { }
        public class Menu { }
        public class Raw { }
        public class String { }
        public class Style { }
        public class Styleable { }
    }

    /// <summary>The same ids, as the app folder's Resource class sees them.</summary>
    public class ResourceConstant : Resource { }
}
