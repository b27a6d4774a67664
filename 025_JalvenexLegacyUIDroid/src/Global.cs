/*
 * Holds app-wide UI and versioning constants, grouped by feature in nested static classes, for
 * views, pull-to-refresh and build checks to share.
 */
using Android.Graphics;

namespace Jalvenex.LegacyUI.Droid
{
    public class Global
    {
        public const int HiddenViewHeight = 0;

        public static class Tinting
        {
            /// <summary>
            /// Fully transparent marks the absence of a tint; treat this as a sentinel and
            /// compare against it, never apply it.
            /// </summary>
            public static Color NoTint = Color.Argb(0, 0, 0, 0);
        }

        public static class BuildVersion
        {
            /// <summary>
            /// BuildVersionUtil returns this as the saved version when none has been stored, so a
            /// saved value of 0 means no build has been recorded yet.
            /// </summary>
            public const int FreshInstall = 0;
        }
        
        public static class LoadingIndicator
        {
            public const int SizeInDp = 38;
        }
        
        public static class PullToRefresh
        {
            public const int LoadingMinTime = 200;
            public const float Resistance = 2f;
            public const float RatioOfHeaderHeightToRefresh = 1f;
            public const int DurationToClose = 200;
            public const int DurationToCloseHeader = 1000;
            public const bool KeepHeaderWhenRefresh = true;
            public const int LoadingIndicatorHeight = 50;
        }

        public static class Resource
        {
            /// <summary>
            /// Marks a resource id that is not set.
            /// </summary>
            public const int InvalidId = -1;
        }
    }
}
