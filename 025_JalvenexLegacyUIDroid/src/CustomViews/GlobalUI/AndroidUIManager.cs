/*
 * Tracks the foreground activity and keeps one blocking loading overlay per activity, attaching it
 * to that activity's window root on demand. The lifecycle handler updates CurrentActivity and
 * removes entries when an activity is destroyed. Indicator requests made while no activity is
 * current are dropped.
 */
using System.Collections.Generic;
using global::Android.Content;
using global::Android.Views.InputMethods;
using global::Android.Widget;
using global::Jalvenex.Shared.Global_UI;

namespace Jalvenex.LegacyUI.Droid.CustomViews.GlobalUI
{
    public class AndroidUIManager : ActivityIndicatorBase
    {
        private Android.App.Activity _currentActivity;

        public Android.App.Activity CurrentActivity
        {
            get => _currentActivity;
            set => _currentActivity = value;
        }

        /// <summary>
        /// Keyed by activity, so each window reuses its own overlay across show and hide calls
        /// instead of stacking new ones.
        /// </summary>
        private Dictionary<Android.App.Activity, AndroidActivityIndicator> blockingLoadingIndicators = new Dictionary<Android.App.Activity, AndroidActivityIndicator>();

        public void OnActivityDestroy(Android.App.Activity stopedActivity)
        {
            blockingLoadingIndicators.Remove(stopedActivity);
        }

        public override void SetBlockingActivityIndicatorEnabled(bool shouldShowIndicator, bool animated)
        {
            // The activity is captured now, so the queued UI work targets it even if
            // CurrentActivity changes before that work runs.
            var activity = _currentActivity;
            if (activity != null)
            {
                activity.RunOnUiThread(() =>
                {
                    var theCurrentIndicator = blockingLoadingIndicators.TryGetValue(activity, out var indicator) ?
                        indicator :
                        null;

                    if (shouldShowIndicator)
                    {
                        // Before the overlay is shown, the soft keyboard of the focused view is
                        // dismissed.
                        var inputManager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
                        // Check if no view has focus
                        if (activity.CurrentFocus != null)
                            inputManager.HideSoftInputFromWindow(activity.CurrentFocus.WindowToken, 0);

                        if (theCurrentIndicator == null)
                        {
                            theCurrentIndicator = new AndroidActivityIndicator(activity.BaseContext);
                            blockingLoadingIndicators.Add(activity, theCurrentIndicator);
                        }
                        // The overlay is added to the decor root only when it is not already
                        // attached, which keeps repeated show calls from adding it twice.
                        if (theCurrentIndicator.Parent == null)
                        {
                            (activity.Window.DecorView.RootView as Android.Views.ViewGroup)?.AddView(theCurrentIndicator);
                        }
                    }

                    // A hide request for an activity that never showed an overlay finds no entry
                    // and does nothing.
                    theCurrentIndicator?.SetLoading(shouldShowIndicator, animated);

                });
            }
        }

        public override PlatformSDK.Core.Interfaces.IActivityIndicator CreateActivityIndicator()
        {
            return new AndroidActivityIndicator(_currentActivity.BaseContext);
        }

        /// <summary>
        /// If hostView is not a ViewGroup, the indicator is still returned and set to loading, but
        /// it is not attached to anything.
        /// </summary>
        public override PlatformSDK.Core.Interfaces.IActivityIndicator CreateActivityIndicatorAndStartLoading<TNativeView>(TNativeView hostView)
        {
            var indicator = (AndroidActivityIndicator)CreateActivityIndicator();
            (hostView as Android.Views.ViewGroup)?.AddView(indicator);
            indicator.SetLoading(true);
            return indicator;
        }

        public override PlatformSDK.Core.Interfaces.IActivityIndicator CreateLoadingRefreshControlViewAndStartLoading<TNativeView>(TNativeView hostView)
        {
            return null;
        }
    }
}
