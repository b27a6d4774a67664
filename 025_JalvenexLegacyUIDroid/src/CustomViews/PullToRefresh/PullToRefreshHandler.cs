/*
 * Lets a PtrFrameLayout ask a RefreshableContent whether a pull may start and tell it when a
 * refresh begins; with no Refreshable set, pulls never refresh.
 */
using Android.Views;
using Jalvenex.Shared;
using Calrofen.UltraPullToRefresh;
using Java.Lang;
using PlatformSDK.Droid.CustomViews;

namespace Jalvenex.LegacyUI.Droid.CustomViews.PullToRefresh
{
    public class PullToRefreshHandler : Java.Lang.Object, IPtrHandler
    {
        public RefreshableContent Refreshable { get; set; }

        private bool ContentCanDoRefresh => Refreshable is not null && Refreshable!.CanDoRefresh();

        /// <summary>
        /// Both the library's pull-down check and the content's own CanDoRefresh must pass.
        /// </summary>
        public bool CheckCanDoRefresh(PtrFrameLayout frame, View content, View header)
            => PtrDefaultHandler.CheckContentCanBePulledDown(frame, content, header) && ContentCanDoRefresh;


        public void OnRefreshBegin(PtrFrameLayout frame)
        {
            if (Refreshable is not null)
            {
                Refreshable!.RefreshContent();
            }
        }
    }
}
