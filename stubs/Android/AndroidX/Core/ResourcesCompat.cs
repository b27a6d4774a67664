// Stand-in for AndroidX.Core's ResourcesCompat: a font resource as a typeface named after the
// resource.
using Android.Content;
using Android.Content.Res;
using Android.Graphics;

namespace AndroidX.Core.Content.Resources
{
    public static partial class ResourcesCompat
    {
        public static Typeface? GetFont(Context context, int id) =>
            ResourceTable.NameOf("Font", id) is { } name ? Typeface.Create(name, TypefaceStyle.Normal) : null;
    }
}
