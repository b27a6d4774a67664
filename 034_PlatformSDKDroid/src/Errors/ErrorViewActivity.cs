/*
 * Hosts an error screen. CreateIntent packs an ErrorViewModel into an intent through ActivityArgs,
 * and OnCreate reads it back and adds an ErrorViewFragment to the container. The layout and
 * container ids come from static properties that must be set before the activity starts. Pressing
 * back finishes the activity with result code 10001.
 */
using Android.App;
using Android.Content;
using Android.OS;
using PlatformSDK.Droid.ActivityArgs;
using PlatformSDK.Droid.Base;
using Android.Content.PM;
using static AndroidX.Fragment.App.FragmentManager;

namespace PlatformSDK.Droid.Errors {

    [Activity(Label = "ErrorViewActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ErrorViewActivity : BaseActivity
    {
        public const int PushErrorResultCode = 10001;
        private static readonly ActivityArgs<ErrorViewFragment.ErrorViewModel> ParameterWrapper =
            new ActivityArgs<ErrorViewFragment.ErrorViewModel>("ErrorViewActivityParameterKey", typeof(ErrorViewActivity));

        public static Intent CreateIntent(Context context, ErrorViewFragment.ErrorViewModel errorViewModel)
        {
            return ParameterWrapper.GetIntent(context, errorViewModel);
        }

        public static int ActivityLayout { get; set; }
        public static int FragmentContainerId { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(ActivityLayout);

            // The fragment is added only on a first start; after recreation the fragment manager
            // restores it, so adding it again would stack a second one.
            if (savedInstanceState == null)
            {
                var viewModel = ParameterWrapper.GetFromActivity(this);
                var errorViewFragment = new ErrorViewFragment(viewModel);
                SupportFragmentManager.BeginTransaction()
                    .Add(FragmentContainerId, errorViewFragment)
                    .Commit();
            }
        }

        public override void OnBackPressed()
        {
            // Reports PushErrorResultCode to the caller instead of the usual canceled result, then
            // closes.
            SetResult((Result)ErrorViewActivity.PushErrorResultCode);
            Finish();
        }

    }
}
