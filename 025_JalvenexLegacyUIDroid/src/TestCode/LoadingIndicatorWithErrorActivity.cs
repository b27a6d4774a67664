/*
 * Test screen whose four buttons exercise the activity indicator: a plain spinner, a spinner with
 * a left-aligned message, a spinner that turns into an error message with a button, and a spinner
 * hidden with false as the last argument. Each handler shows the indicator and waits three seconds
 * on a thread-pool thread, so the UI thread stays free. It then switches back to the UI thread to
 * change the view.
 */
using System.Threading;
using Android.OS;
using PlatformSDK.Droid.Base;
using Jalvenex.LegacyUI.Droid.CustomViews.GlobalUI;

namespace Jalvenex.LegacyUI.Droid.TestCode
{
    [global::Android.App.Activity(Label = "LoadingIndicatorWithErrorActivity")]
    public class LoadingIndicatorWithErrorActivity : BaseActivity
    {
        /// <summary>
        /// Delay shared by all four buttons before the indicator is hidden or replaced.
        /// </summary>
        const int timeToShowLoadingIndicatorInMilliseconds = 3000;
        AndroidActivityIndicator loadingIndicator;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_loadingIndicatorWithError);
            SetupLoadingIndicator();
            SetupButtons();
            // Runs after SetContentView, which creates the layout whose root id is passed here.
            EnableTransitions(Resource.Id.linearlayout_loadingIndicatorWithError_root);
        }

        void SetupLoadingIndicator()
        {
            loadingIndicator = FindViewById<AndroidActivityIndicator>(Resource.Id.androidActivityIndicator_loadingIndicatorWithError_loadingIndicator);
        }

        void SetupButtons()
        {
            FindViewById<global::Android.Widget.Button>(Resource.Id.button_loadingIndicatorWithError_showIndicatorOnly).Click += (sender, e) =>
            {
                // Shows the indicator; the matching hide after the delay passes true as the second
                // argument too, unlike the last button.
                loadingIndicator.SetLoading(true, true);
                // The wait runs on a pool thread, so the click handler returns at once. View calls
                // must then go back through RunOnUiThread, since Android views may only be touched
                // on the UI thread.
                ThreadPool.QueueUserWorkItem(state =>
                {
                    Thread.Sleep(timeToShowLoadingIndicatorInMilliseconds);
                    RunOnUiThread(() =>
                    {
                        loadingIndicator.SetLoading(false, true);
                    });
                });
            };

            FindViewById<global::Android.Widget.Button>(Resource.Id.button_loadingIndicatorWithError_showLogoMessageIndicator).Click += (sender, e) =>
            {
                string message = "We're redirecting you to your company's login page...";

                // Shows the indicator together with the message text, laid out with left gravity.
                loadingIndicator.SetLoadingWithLoadingMessage(true, message, animated: true, Android.Views.GravityFlags.Left);
                ThreadPool.QueueUserWorkItem(state =>
                {
                    Thread.Sleep(timeToShowLoadingIndicatorInMilliseconds);
                    RunOnUiThread(() =>
                    {
                        loadingIndicator.SetLoading(false, true);
                    });
                });
            };

            FindViewById<global::Android.Widget.Button>(Resource.Id.button_loadingIndicatorWithError_showIndicatorWithErrorMessage).Click += (sender, e) =>
            {
                string message = "We're having trouble trying to log you in. Try again and if this issue persists please go to https://community.example/ to open a case.";

                loadingIndicator.SetLoading(true, true);
                ThreadPool.QueueUserWorkItem(state =>
                {
                    Thread.Sleep(timeToShowLoadingIndicatorInMilliseconds);
                    RunOnUiThread(() =>
                    {
                        // After the delay the indicator shows the error text with a back-to-login
                        // button, whose callback hides the message again.
                        loadingIndicator.ShowMessage(message, Jalvenex.Shared.Strings.BackToLoginButton, () => {
                            loadingIndicator.HideMessage();
                        }, Android.Views.GravityFlags.Left, -1);
                    });
                });
            };

            FindViewById<global::Android.Widget.Button>(Resource.Id.button_loadingIndicatorWithError_showIndicatorThenHideWithFalseAnimationFlag).Click += (sender, e) =>
            {
                loadingIndicator.SetLoading(true, true);
                ThreadPool.QueueUserWorkItem(state =>
                {
                    Thread.Sleep(timeToShowLoadingIndicatorInMilliseconds);
                    RunOnUiThread(() =>
                    {
                        // Same flow as the first button, except that the hide passes false as the
                        // second argument.
                        loadingIndicator.SetLoading(false, false);
                    });
                });
            };
        }
    }
}
