/*
 * Configures an UltraPullToRefresh PtrFrameLayout. Init applies the shared timing and resistance
 * settings from Global.PullToRefresh and installs a white loading indicator as the pull header.
 * InitHandler connects the pull gesture to a RefreshableContent. They are separate calls, so a
 * layout needs Init for its appearance and InitHandler before a pull can trigger a refresh.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Views;
using AndroidX.Core.Content;
using Jalvenex.LegacyUI.Droid.CustomViews.Extensions;
using Calrofen.UltraPullToRefresh;
using PlatformSDK.Droid.CustomViews;
using static _Microsoft.Android.Resource.Designer.Resource;

namespace Jalvenex.LegacyUI.Droid.CustomViews.PullToRefresh
{
    public static class PtrFrameLayoutExtensions
    {
        public static void Init(this PtrFrameLayout pullToRefresh, Context context)
        {
            InitConfiguration(pullToRefresh);
            InitHeaderView(pullToRefresh, context);
        }

        /// <summary>
        /// Each call replaces the handler with a new one, so only the last refreshable passed in
        /// receives refreshes.
        /// </summary>
        public static void InitHandler(this PtrFrameLayout pullToRefresh, RefreshableContent refreshable)
        {
            pullToRefresh.SetPtrHandler(new PullToRefreshHandler
            {
                Refreshable = refreshable
            });
        }

        [ExcludeFromCodeCoverage(Justification = "Pure Design Configuration")]
        private static void InitConfiguration(PtrFrameLayout pullToRefresh)
        {
            pullToRefresh.SetLoadingMinTime(Global.PullToRefresh.LoadingMinTime);
            pullToRefresh.Resistance = Global.PullToRefresh.Resistance;
            pullToRefresh.SetRatioOfHeaderHeightToRefresh(Global.PullToRefresh.RatioOfHeaderHeightToRefresh);
            pullToRefresh.SetDurationToClose(Global.PullToRefresh.DurationToClose);
            pullToRefresh.SetDurationToCloseHeader(Global.PullToRefresh.DurationToCloseHeader);
            pullToRefresh.KeepHeaderWhenRefresh = Global.PullToRefresh.KeepHeaderWhenRefresh;
        }

        [ExcludeFromCodeCoverage(Justification = "Pure Design Configuration")]
        private static void InitHeaderView(PtrFrameLayout pullToRefresh, Context context)
        {
            // The header height comes from the shared settings, and its color comes from the white
            // color resource, resolved through ContextCompat for the given context.
            View header = context.CreateLoadingIndicator(Global.PullToRefresh.LoadingIndicatorHeight, new Android.Graphics.Color(ContextCompat.GetColor(context, Color.white)));
            pullToRefresh.HeaderView = header;
        }
    }
}
