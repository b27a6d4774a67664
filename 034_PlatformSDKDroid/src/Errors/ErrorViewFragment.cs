/*
 * Shows an error screen from an ErrorViewModel: an image, a title, a body text and a button. The
 * model arrives through the constructor and is written to the saved state. When the system
 * recreates the fragment through the parameterless constructor, OnCreate rebuilds the model from
 * that state. OnViewCreated fills each view, or hides it when its value is empty, and the button
 * runs the activity's back handling. The screen is tracked as "Error" on resume and reported
 * closed when its view is destroyed.
 */
using System;
using Android.Animation;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using PlatformSDK.Droid.ActivityArgs;
using PlatformSDK.Droid.Extensions;

namespace PlatformSDK.Droid.Errors
{
    public class ErrorViewFragment: Fragment
    {
        /// <summary>
        /// A settable model in which an ImageResId of 0, or a null or empty string, hides the
        /// matching view.
        /// </summary>
        public class ErrorViewModel: IMutableModel
        {
            public int ImageResId { get; set; }
            public string Title { get; set; }
            public string InfoText { get; set; }
            public string ButtonText { get; set; }
        }

        /// <summary>
        /// These ids are static and must be set before the fragment inflates, since the code has no
        /// other source for them.
        /// </summary>
        public static int FragmentLayout { get; set; }
        public static int ImageViewId { get; set; }
        public static int TitleTextViewId { get; set; }
        public static int BodyTextViewId { get; set; }
        public static int BackButtonId { get; set; }

        public const int PushErrorResultCode = 10001;

        private ErrorViewModel viewModel;

        private const string ImageResIdKey = "error_image_res_id";
        private const string TitleKey = "error_title";
        private const string InfoTextKey = "error_info_text";
        private const string ButtonTextKey = "error_button_text";

        /// <summary>
        /// Used on system recreation; viewModel stays null until OnCreate restores it from the
        /// bundle.
        /// </summary>
        public ErrorViewFragment()
        {
        }

        /// <summary>
        /// The model is passed through the constructor and kept in the saved state, so a fragment
        /// recreated by the system restores it.
        /// </summary>
        public ErrorViewFragment(ErrorViewModel errorViewModel)
        {
            viewModel = errorViewModel;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // A model from the constructor takes precedence; the bundle is read only when no model
            // is present, as after recreation.
            if (viewModel == null && savedInstanceState != null)
            {
                viewModel = new ErrorViewModel
                {
                    ImageResId = savedInstanceState.GetInt(ImageResIdKey),
                    Title = savedInstanceState.GetString(TitleKey),
                    InfoText = savedInstanceState.GetString(InfoTextKey),
                    ButtonText = savedInstanceState.GetString(ButtonTextKey)
                };
            }
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Nothing is saved while no model is set, so a later restore leaves viewModel null.
            if (viewModel != null)
            {
                outState.PutInt(ImageResIdKey, viewModel.ImageResId);
                outState.PutString(TitleKey, viewModel.Title);
                outState.PutString(InfoTextKey, viewModel.InfoText);
                outState.PutString(ButtonTextKey, viewModel.ButtonText);
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {                  
            return inflater.Inflate(FragmentLayout, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Each call passes whether its value is empty; for example, an empty Title hides the
            // title view with Gone instead of showing blank text.
            Setup<ImageView>(ImageViewId, viewModel.ImageResId == 0, imgView => imgView.SetImageResource(viewModel.ImageResId));
            Setup<TextView>(TitleTextViewId, string.IsNullOrEmpty(viewModel.Title), textView => textView.Text = viewModel.Title);
            Setup<TextView>(BodyTextViewId, string.IsNullOrEmpty(viewModel.InfoText), textView => textView.Text = viewModel.InfoText);
            Setup<Button>(BackButtonId, string.IsNullOrEmpty(viewModel.ButtonText), SetupButton);
        }

        public override void OnResume() {
            base.OnResume();
            this.TrackScreen("Error");
        }

        public override void OnDestroyView() {
            base.OnDestroyView();
            this.TrackScreenClosed();
        }

        /// <summary>
        /// Looks the view up under the fragment's root. A non-empty value runs setup; otherwise the
        /// view collapses to Gone and takes no space.
        /// </summary>
        private void Setup<T>(int id, bool isEmpty, Action<T> setup) where T : View {
            var view = View.FindViewById<T>(id);
            
            if (!isEmpty)
            {
                setup.Invoke(view);
            }
            else
            {
                view.Visibility = ViewStates.Gone;
            }
        }

        private void SetupButton(Button button)
        {
            button.Text = viewModel.ButtonText;
            
            // Calls the activity's OnBackPressed; in ErrorViewActivity this sets result 10001 and
            // finishes.
            button.Click += (sender, e) =>
            {
                Activity.OnBackPressed();
            };
        }
    }
}
