// Stand-in for Mono.Android's Android.Content.Res.Resources (continued) and Context.GetColor:
// colours and dimensions read from values/*.xml (a dimension in dp, sp or px counts one pixel per
// unit; only TypedValue.ApplyDimension scales by the display metrics' density).
using System.Globalization;

namespace Android.Content.Res
{
    public partial class Resources
    {
        /// <summary>The colour resource's ARGB value.</summary>
        public int GetColor(int id, Theme? theme) => ParseColor(ResourceTable.Value("Color", id));

        public int GetDimensionPixelSize(int id) => (int)Math.Round(GetDimension(id));

        public float GetDimension(int id)
        {
            var v = ResourceTable.Value("Dimension", id);
            return float.Parse(new string(v.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray()), CultureInfo.InvariantCulture);
        }

        /// <summary>"#RGB", "#ARGB", "#RRGGBB" or "#AARRGGBB" to ARGB.</summary>
        public static int ParseColor(string value)
        {
            var hex = value.Trim().TrimStart('#');
            if (hex.Length is 3 or 4) hex = string.Concat(hex.Select(c => new string(c, 2)));
            if (hex.Length == 6) hex = "FF" + hex;
            if (hex.Length != 8) throw new ArgumentException($"Unknown color {value}");
            return unchecked((int)uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
        }

        [Android.Runtime.Register("android/content/res/Resources$Theme", DoNotGenerateAcw = true)]
        public sealed partial class Theme : Java.Lang.Object { }
    }
}

namespace Android.Content
{
    public abstract partial class Context
    {
        public int GetColor(int id) => Resources.GetColor(id, null);
    }
}
