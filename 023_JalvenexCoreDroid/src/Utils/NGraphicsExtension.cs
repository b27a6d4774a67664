using NGraphics;

namespace Jalvenex.Core.Droid.Utils
{
    /// <summary>
    /// Provides extensions methods for the NGraphics library.
    /// </summary>
    public static class NGraphicsExtension
    {
        public static Android.Graphics.Color ToAndroid(this NGraphics.Color sourceColor)
        {
            // Channels are passed in R, G, B, A order to the byte constructor, so alpha is kept
            // rather than made opaque.
            return new Android.Graphics.Color(sourceColor.R, sourceColor.G, sourceColor.B, sourceColor.A);
        }
    }
}
