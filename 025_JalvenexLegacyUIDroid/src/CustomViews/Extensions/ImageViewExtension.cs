using System;
using Android.Graphics;
using Android.Widget;
using static Jalvenex.LegacyUI.Droid.Global;

namespace Jalvenex.LegacyUI.Droid.CustomViews.Extensions
{
    public static class ImageViewExtension
    {
        // Extensions symplify the code for colering "vector drawables" from the backendSDK.ui
        // New native "apis" should be added much easier.
        public static void AdjustColorFilter(this ImageView imageView, Color newColor)
        {
            // The NoTint colour clears the filter instead of being applied as a tint.
            if (newColor.Equals(Tinting.NoTint))
            {
                imageView.ClearColorFilter();
                return;
            }

            imageView.SetColorFilter(newColor, PorterDuff.Mode.SrcAtop);
        }
    }
}
