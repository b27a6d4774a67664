// Stand-in for Mono.Android's Android.Util.TypedValue (ApplyDimension), ComplexUnitType and
// DisplayMetrics, and Resources.DisplayMetrics: a phone screen of density 2 (320 dpi).
using Android.Runtime;

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1 }

    [Register("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 2f;
    }

    [Register("android/util/TypedValue", DoNotGenerateAcw = true)]
    public class TypedValue : Java.Lang.Object
    {
        /// <summary>A size in the unit given, in pixels of the screen the metrics describe.</summary>
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) =>
            unit == ComplexUnitType.Dip ? value * metrics.Density : value;
    }
}

namespace Android.Content.Res
{
    public partial class Resources
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new();
    }
}
