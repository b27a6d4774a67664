using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using static Jalvenex.LegacyUI.Droid.Global;

namespace Jalvenex.LegacyUI.Droid.CustomViews.Extensions
{
    // Extensions symplify the code for colering "vector drawables" from the backendSDK.ui
    // New native "apis" should be added much easier.
    public static class DrawableExtension
    {
        public static void AdjustColorFilter(this Drawable drawable, Color newColor)
        {
            // The NoTint colour is a marker that removes any filter instead of tinting with it.
            if (newColor.Equals(Tinting.NoTint))
            {
                drawable.ClearColorFilter();
                return;
            }

            // SrcAtop recolours only the drawable's opaque pixels and keeps its shape and
            // transparency.
            drawable.SetColorFilter(newColor, PorterDuff.Mode.SrcAtop);
        }
    }
}
