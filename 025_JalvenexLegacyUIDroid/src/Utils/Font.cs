/*
 * Gives access to the Inter font resources: four resource ids as properties, plus three methods
 * that load the regular, italic and semibold typefaces through ResourcesCompat for a context.
 */
using Android.Graphics;
using AndroidX.Core.Content.Resources;

namespace Jalvenex.LegacyUI.Droid.Utils
{
    public static class Font
    {
        /// <summary>
        /// Raw font resource ids, for APIs that take an id rather than a Typeface.
        /// </summary>
        public static int font_italic => Resource.Font.InterItalic;
        public static int font_regular => Resource.Font.InterRegular;
        public static int font_semibold => Resource.Font.InterSemiBold;
        public static int font_bold => Resource.Font.InterBold;

        public static Typeface Regular(Android.Content.Context context) =>
            ResourcesCompat.GetFont(context, Resource.Font.InterRegular);

        public static Typeface Italic(Android.Content.Context context) =>
            ResourcesCompat.GetFont(context, Resource.Font.InterItalic);

        public static Typeface SemiBold(Android.Content.Context context) =>
            ResourcesCompat.GetFont(context, Resource.Font.InterSemiBold);
    }
}
