// Stand-in for Mono.Android's Android.Content.Res.Resources, Configuration, UiMode and
// ColorStateList: the app's resources as read from the copied Resources/ trees (see ResourceTable).
using Android.Runtime;

namespace Android.Content.Res
{
    [Flags]
    public enum UiMode
    {
        TypeUndefined = 0, TypeNormal = 1, TypeDesk = 2, TypeCar = 3, TypeTelevision = 4, TypeMask = 15,
        NightUndefined = 0, NightNo = 16, NightYes = 32, NightMask = 48
    }

    [Register("android/content/res/Configuration", DoNotGenerateAcw = true)]
    public sealed class Configuration : Java.Lang.Object
    {
        /// <summary>A normal phone in day mode unless the host sets otherwise.</summary>
        public UiMode UiMode { get; set; } = UiMode.TypeNormal | UiMode.NightNo;
    }

    [Register("android/content/res/Resources", DoNotGenerateAcw = true)]
    public partial class Resources : Java.Lang.Object
    {
        internal static readonly Resources App = new();

        public Configuration Configuration { get; } = new();

        /// <summary>The text of a string resource (values/strings.xml), by its designer id.</summary>
        public string GetString(int id) => ResourceTable.Value("String", id);

        [Register("android/content/res/Resources$NotFoundException", DoNotGenerateAcw = true)]
        public class NotFoundException : Java.Lang.Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    [Register("android/content/res/ColorStateList", DoNotGenerateAcw = true)]
    public class ColorStateList : Java.Lang.Object
    {
        /// <summary>Each state set (e.g. { android.R.attr.state_selected }) paired with its colour;
        /// nothing here asks a list for a state's colour, so the pairs are not kept.</summary>
        public ColorStateList(int[][] states, int[] colors) { }

        public static ColorStateList ValueOf(Android.Graphics.Color color) => new(new[] { Array.Empty<int>() }, new[] { color.ToArgb() });
    }
}
