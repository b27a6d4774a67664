// Stand-in for AndroidX.Core's ContextCompat (colours, colour state lists and drawables of the
// app's resources) and ColorUtils.
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace AndroidX.Core.Content
{
    public class ContextCompat : Java.Lang.Object
    {
        /// <summary>A colour resource (values/colors.xml) as ARGB.</summary>
        public static int GetColor(Context context, int id) => Android.Content.Res.Resources.ParseColor(ResourceTable.Value("Color", id));

        /// <summary>A colour resource, or a &lt;selector&gt; of colours (under color/ or drawable/).</summary>
        public static ColorStateList? GetColorStateList(Context context, int id)
        {
            if (ResourceTable.NameOf("Color", id) is { } colorName && ResourceTable.Value("Color", colorName) is { } value)
                return ColorStateList.ValueOf(new Color(Android.Content.Res.Resources.ParseColor(value)));
            var name = ResourceTable.NameOf("Drawable", id) ?? throw new Android.Content.Res.Resources.NotFoundException($"Resource ID #0x{id:x}");
            var file = ResourceTable.FileOf("color", name) ?? ResourceTable.FileOf("drawable", name)
                ?? throw new Android.Content.Res.Resources.NotFoundException($"color/{name}");
            var items = System.Xml.Linq.XDocument.Load(file).Root!.Elements().ToList();
            var states = items.Select(i => i.Attributes().Where(a => a.Name.LocalName.StartsWith("state_"))
                .Select(a => (a.Value == "true" ? 1 : -1) * StateId(a.Name.LocalName)).ToArray()).ToArray();
            // An item's alpha attribute is ignored here; AndroidX multiplies it into that item's
            // colour.
            var colors = items.Select(i => Android.Content.Res.Resources.ParseColor(ResourceTable.Resolve((string?)i.Attribute(System.Xml.Linq.XName.Get("color", XmlAttributeSet.AndroidNamespace)))
                ?? (string?)i.Attribute(System.Xml.Linq.XName.Get("color", XmlAttributeSet.AndroidNamespace)) ?? "#000000")).ToArray();
            return new ColorStateList(states, colors);
        }

        /// <summary>A drawable resource: a &lt;shape&gt; is a GradientDrawable.</summary>
        public static Drawable? GetDrawable(Context context, int id) => Drawable.FromResource(id);

        static int StateId(string state) => state switch
        {
            "state_pressed" => 16842919, "state_selected" => 16842913, "state_checked" => 16842912,
            "state_enabled" => 16842910, "state_focused" => 16842908, _ => 16842900,
        };
    }
}

namespace AndroidX.Core.Graphics
{
    /// <summary>
    /// SetAlphaComponent does not range-check alpha here; AndroidX throws for a value outside
    /// 0..255.
    /// </summary>
    public class ColorUtils : Java.Lang.Object
    {
        /// <summary>The colour with its alpha replaced (0..255).</summary>
        public static int SetAlphaComponent(int color, int alpha) => (color & 0x00FFFFFF) | (alpha << 24);
    }
}
