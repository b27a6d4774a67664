// Stand-in for Mono.Android's Android.Util.TypedValue (ApplyDimension), ComplexUnitType and
// DisplayMetrics, and Resources.DisplayMetrics: a phone screen of density 2 (320 dpi).
using Android.Runtime;

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    [Register("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 2f;
        public float ScaledDensity { get; set; } = 2f;
        public float Xdpi { get; set; } = 320f;
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
    }

    [Register("android/util/TypedValue", DoNotGenerateAcw = true)]
    public class TypedValue : Java.Lang.Object
    {
        /// <summary>A size in the unit given, in pixels of the screen the metrics describe.</summary>
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics? metrics)
        {
            metrics ??= new DisplayMetrics();
            return unit switch
            {
                ComplexUnitType.Px => value,
                ComplexUnitType.Dip => value * metrics.Density,
                ComplexUnitType.Sp => value * metrics.ScaledDensity,
                ComplexUnitType.Pt => value * metrics.Xdpi / 72f,
                ComplexUnitType.In => value * metrics.Xdpi,
                ComplexUnitType.Mm => value * metrics.Xdpi / 25.4f,
                _ => 0f,
            };
        }
    }
}

namespace Android.Content.Res
{
    public partial class Resources
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new();
    }
}
