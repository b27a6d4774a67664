/*
 * Defines the hooks a host app must implement so this feature's Android code can get resource ids,
 * fonts, sentiment colors, pull-to-refresh setup, loading and notification views, and a
 * user-response fragment. Views in the feature read the static Instance directly without a null
 * check, for example for Regular fonts and the fragment container id, so the host has to assign it
 * before any of those screens is shown.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.Fragment.App;
using Calrofen.UltraPullToRefresh;
using PlatformSDK.Droid.CustomViews;
using PlatformSDK.Droid.CustomViews.NotificationView;

namespace Feature.CommentsStream.Droid.Integration
{
    public abstract class CommentStreamResourceIntegrator
    {
        public abstract int drawable_ic_cloud_off { get; }
        public abstract int id_common_fragment_container { get; }

        public abstract void InitializePtrLayout(PtrFrameLayout frameLayout, Context context, RefreshableContent refrashable);
        public abstract View CreateLoadingIndicator(Context context, int height, Color backgroundColor);
        public abstract NotificationViewConnector GetNotificationViewConnector(ViewGroup container, int targetIndex, ViewGroup.LayoutParams layoutParam);
        public abstract Fragment BuildUserResponseFragment(long responseId);

        public abstract Typeface Medium(Context context);
        public abstract Typeface Regular(Context context);
        public abstract Typeface SemiBold(Context context);
        public abstract Typeface Bold(Context context);

        public abstract Color PositiveSentimentBackground { get; }
        public abstract Color NeutralSentimentBackground { get; }
        public abstract Color NegativeSentimentBackground { get; }

        /// <summary>
        /// A settable global with no guard; the host assigns it, and every reader gets whatever
        /// implementation was set last.
        /// </summary>
        public static CommentStreamResourceIntegrator Instance { get; set; }
    }
}
