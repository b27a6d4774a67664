/*
 * Forwards activity lifecycle events to the UI manager, so that its CurrentActivity follows the
 * activity in front.
 */
using PlatformSDK.Droid.Base;
using static Android.App.Application;

namespace Jalvenex.LegacyUI.Droid.CustomViews.GlobalUI
{
    public class JalvenexBaseActivityLifecycleHandler : BaseActivity.BaseActivityLifecycleHandler
    {
        private readonly AndroidUIManager androidUIManager;

        public JalvenexBaseActivityLifecycleHandler(AndroidUIManager androidUIManager)
        {
            this.androidUIManager = androidUIManager;
        }

        public void OnCreate(BaseActivity activity)
        {
            androidUIManager.CurrentActivity = activity;
        }

        /// <summary>
        /// On resume, the activity is also asked to refresh its stored height without the keyboard.
        /// </summary>
        public void OnResume(BaseActivity activity)
        {
            androidUIManager.CurrentActivity = activity;
            activity.TryUpdateHeightWithoutKeyboard();
        }

        public void OnActivityResult(BaseActivity activity)
        {
            androidUIManager.CurrentActivity = activity;
        }

        /// <summary>
        /// Clearing this on pause means that blocking indicator requests made before the next
        /// create or resume are dropped.
        /// </summary>
        public void OnPause(BaseActivity activity)
        {
            androidUIManager.CurrentActivity = null;
        }

        public void OnDestroy(BaseActivity activity)
        {
            // Drops the cached overlay of a destroyed activity, so the dictionary keeps no
            // reference to that activity.
            androidUIManager.OnActivityDestroy(activity);
        }
    }
}
