/*
 * Builds a loading indicator view for a context with a given background colour and a height given
 * in dp, and returns it already told to show.
 */
using global::Android.Content;
using global::Android.Graphics;
using global::Android.Util;
using global::Android.Views;
using Jalvenex.LegacyUI.Droid.CustomViews.LoadingIndicator;

namespace Jalvenex.LegacyUI.Droid.CustomViews.Extensions
{
    public static class ContextExtensions
    {
        public static View CreateLoadingIndicator(this Context context, int height, Android.Graphics.Color backgroundColor)
        {
            var loadingIndicator = new AndroidLoadingIndicator(context);
            loadingIndicator.SetBackgroundColor(backgroundColor);
            // Converts dp to pixels with the display density; for example, 48 dp at density 2.0
            // becomes 96 px.
            loadingIndicator.LayoutParameters.Height = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, height, context.Resources.DisplayMetrics);
            loadingIndicator.ShowView(true, false, 500);
            return loadingIndicator;
        }


    }
}
